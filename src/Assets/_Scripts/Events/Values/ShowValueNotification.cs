/*
 * Event payload with a VALUE_TYPE, a long value and a _boosted flag that defaults to false when
 * omitted.
 */
using Assets._Scripts.Entities.Enums;
using UnityEngine;

namespace Assets._Scripts.Events.Values
{
	internal class ShowValueNotification
	{
		public VALUE_TYPE _type;
		public long _value;
		public bool _boosted;

		public ShowValueNotification(VALUE_TYPE type, long value, bool boosted = false)
		{
			_type = type;
			_value = value;
			_boosted = boosted;
		}
	}
}
