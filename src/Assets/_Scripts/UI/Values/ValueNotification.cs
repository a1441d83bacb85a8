/*
 * Spawns floating value notifications under this object's RectTransform whenever a
 * ShowValueNotification event arrives. It reuses items that announce themselves free through
 * SetValueNotificationItemFree. KernelLoaded loads the prefab and sets up both subscriptions.
 * createNotification takes the oldest pooled item or instantiates a new one, then hands it the
 * value, type and boosted flag.
 */
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Values;
using Assets._Scripts.UI.Values.ValueNotificationField;
using System;
using System.Collections.Generic;
using UniRx;
using UnityEngine;
using uFrame.Kernel;

namespace Assets._Scripts.UI.Values
{
    class ValueNotification : uFrameComponent
    {
        GameObject prefab;
        /// <summary>
        /// Items come back here only by publishing the free event. They are taken from the front,
        /// in the order they were freed.
        /// </summary>
        List<ValueNotificationItem> pooling = new List<ValueNotificationItem>();
        RectTransform rect;
        public override void KernelLoaded()
        {
            base.KernelLoaded();
            prefab = Resources.Load<GameObject>("Prefabs/ValueNotification/Field");
            rect = gameObject.GetComponent<RectTransform>();
            this.OnEvent<ShowValueNotification>().Subscribe(a => 
            {
                createNotification(a._value , a._type, a._boosted );
            });

            this.OnEvent<SetValueNotificationItemFree>().Subscribe(a =>
            {
                pooling.Add(a._item);
            });
        }

        /// <summary>
        /// When the pool is empty, a new prefab instance is parented under rect, so every item
        /// shares this object's layout.
        /// </summary>
        void createNotification(long value , VALUE_TYPE type, bool boosted )
        {
            ValueNotificationItem item = null;
            if (pooling.Count > 0)
            {
                item = pooling[0];
                pooling.RemoveAt(0);
            }
            else
            {
                GameObject go = Instantiate(prefab , rect);
                item = go.GetComponent<ValueNotificationItem>();
            }

            item.Setup(value , type , boosted);
        }

    }
}
