/*
 * Event payload carrying one VALUE_TYPE, which the constructor stores in type.
 */
using Assets._Scripts.Entities.Enums;
using UnityEngine;

namespace Assets._Scripts.Events.Sound
{
	internal class PlayGetValueSound
	{
		public VALUE_TYPE type;

		public PlayGetValueSound(VALUE_TYPE type)
		{
			this.type = type;
		}
	}
}
