/*
 * Event payload with a VALUE_TYPE, a long amount and a _withnoti flag, all set by the constructor.
 */
using Assets._Scripts.Entities.Enums;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	internal class PlayerGetValue
	{
		public VALUE_TYPE _type;
		public long _value;
		public bool _withnoti;
		public PlayerGetValue(VALUE_TYPE type, long value, bool withnoti)
		{
			_type = type;
			_value = value;
			_withnoti = withnoti;
		}
	}
}
