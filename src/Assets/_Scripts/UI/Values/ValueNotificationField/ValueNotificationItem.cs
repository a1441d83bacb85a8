/*
 * Shows one "+value" notification with an icon for the value type, coloured green when boosted.
 * Setup stores the data, caches the RectTransform on first use and shows the entry. EndAnimation
 * hides it and publishes a free event so ValueNotification can hand it out again.
 */
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Values;
using TMPro;
using UnityEngine;
using uFrame.Kernel;

namespace Assets._Scripts.UI.Values.ValueNotificationField
{
    class ValueNotificationItem : uFrameComponent
    {
        public TMP_Text txt_value;

        long _value;
        bool _boosted;
        VALUE_TYPE _type;
        bool isactive;
        RectTransform rect;
        public void Setup(long value, VALUE_TYPE type, bool boosted)
        {
            this._value = value;
            this._type = type;
            this._boosted = boosted;
            // A pooled item is set up many times, so the RectTransform lookup runs only once.
            if (rect == null)
            {
                rect = gameObject.GetComponent<RectTransform>();
            }
            show();
        }


        void show()
        {
            if (_boosted == false)
            {
                txt_value.text = "+" + _value + TextMeshImage.getIconByEnumValue(_type);
            }
            else
            {
                txt_value.text = "<color=#00ff00>+" + _value + TextMeshImage.getIconByEnumValue(_type) + "</color>";
            }
            // Puts the newest entry first among its siblings, which sets its place in the parent's
            // layout and draw order.
            rect.SetAsFirstSibling();
            gameObject.SetActive(true);
            isactive = true;
        }

        /// <summary>
        /// Until this runs, the item is never returned to the pool, and each new notification
        /// instantiates another copy.
        /// </summary>
        public void EndAnimation()
        {
            isactive = false;
            gameObject.SetActive(false);
            this.Publish(new SetValueNotificationItemFree(this));
        }
    }
}
