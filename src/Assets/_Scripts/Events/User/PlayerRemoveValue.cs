/*
 * Event payload with a VALUE_TYPE and a long amount, both set by the constructor.
 */
using Assets._Scripts.Entities.Enums;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	internal class PlayerRemoveValue
	{
		public VALUE_TYPE _type;
		public long _value;

		public PlayerRemoveValue(VALUE_TYPE type, long value)
		{
			_type = type;
			_value = value;
		}
	}
}
