/*
 * Shows short info messages from pooled view instances, driven by ShowInfoMessage events received
 * after Setup subscribes. Each message type has at most one visible view at a time, tracked in
 * pooling_activView; other views wait in the pooling list. A view is taken from the pool (or newly
 * instantiated when the pool is empty) to show a message. When the view reports the end through
 * callback, it is hidden and returned to the pool.
 */
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.UI.PopUp;
using System.Collections.Generic;
using UnityEngine;
using UniRx;
using uFrame.Kernel;

namespace Assets._Scripts.Services.InfoMessage
{
    public class InfoMessageService : SystemServiceMonoBehavior
    {
        public GameObject prefab;
        public Transform parent;
        private List<InfoMessageView> pooling = new List<InfoMessageView> { };
        private Dictionary<INFO_MESSAGE_TYPE, InfoMessageView> pooling_activView = new Dictionary<INFO_MESSAGE_TYPE, InfoMessageView>();

        public override void Setup()
        {
            base.Setup();

            this.OnEvent<ShowInfoMessage>().Subscribe(a =>
            {
                // STRING events carry free text in message_string, while every other type gets its
                // text from EnumToStringConverter.
                if(a.message == INFO_MESSAGE_TYPE.STRING)
                {
                    this.showMessage(a.message_string);
                }
                else
                {
                    this.showMessage(a.message);
                }
            }).AddTo(Disposer);
        }

        void showMessage(INFO_MESSAGE_TYPE message)
        {
            // A type that is already showing restarts its view's animation instead of taking a
            // second view.
            if(pooling_activView.ContainsKey(message))
            {
                this.pooling_activView[message].startanim();
            }
            else
            {
                // An empty pool grows by one instantiated view, so index 0 always exists below.
                // For example, two different types shown back to back from an empty pool create
                // two views, and the pool holds both once they end.
                if (this.pooling.Count == 0)
                {
                    GameObject go = GameObject.Instantiate(prefab, this.parent);
                    InfoMessageView ob = go.GetComponent<InfoMessageView>();
                    pooling.Add(ob);
                }

                this.pooling[0].showMessage(message, EnumToStringConverter.ToString(message), callback);
                pooling_activView.Add(message, this.pooling[0]);
                pooling.RemoveAt(0);

            }
        }

        void showMessage(string message)
        {
            // Only one STRING view is used, so new text overwrites the one on screen rather than
            // stacking.
            if (pooling_activView.ContainsKey(INFO_MESSAGE_TYPE.STRING))
            {
                this.pooling_activView[INFO_MESSAGE_TYPE.STRING].showMessage(INFO_MESSAGE_TYPE.STRING, message, callback);
            }
            else
            {
                if (this.pooling.Count == 0)
                {
                    GameObject go = GameObject.Instantiate(prefab, this.parent);
                    InfoMessageView ob = go.GetComponent<InfoMessageView>();
                    pooling.Add(ob);
                }

                this.pooling[0].showMessage(INFO_MESSAGE_TYPE.STRING, message, callback);
                pooling_activView.Add(INFO_MESSAGE_TYPE.STRING, this.pooling[0]);
                pooling.RemoveAt(0);
            }
        }

        public delegate void InfoShowEnd(InfoMessageView view);
        void callback(InfoMessageView view)
        {
            // This removal is keyed by view.type, so that value must equal the key used when the
            // view was added, or the entry stays and the view is pooled twice.
            pooling_activView.Remove(view.type);
            pooling.Add(view);
            view.gameObject.SetActive(false);
        }
    }
}
