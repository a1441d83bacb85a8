/*
 * Event payload carrying one ValueNotificationItem in _item, which the constructor sets.
 */
using Assets._Scripts.UI.Values.ValueNotificationField;
using UnityEngine;

namespace Assets._Scripts.Events.Values
{
	internal class SetValueNotificationItemFree
	{
		public ValueNotificationItem _item;

		public SetValueNotificationItemFree(ValueNotificationItem item)
		{
			_item = item;
		}
	}
}
