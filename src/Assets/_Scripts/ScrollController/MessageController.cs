/*
 * Holds a list of messages and serves it to an EnhancedScroller as its delegate, drawing each row
 * from one MessageItemView template. Setup makes this object the scroller's delegate and
 * subscribes to three events. MessagesChanged replaces the list and reloads the scroller,
 * UpdateMessages redraws the visible rows without reloading, and ShowMessagePanel activates the
 * scroller and returns it to the top. Rows appear in list order, each 140 units high.
 */
using Assets._Scripts.Entities.Messages;
using Assets._Scripts.Entities.Tournaments;
using Assets._Scripts.Events.Messages;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.User;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.UI.Messages;
using EnhancedUI.EnhancedScroller;
using System;
using System.Collections.Generic;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.ScrollController
{
    public class MessageController : SystemServiceMonoBehavior, IEnhancedScrollerDelegate
    {
        [Inject]
        public PlayerService pservice;
        [Inject]
        public SpriteService mservice;

        public List<Message> _data;
        public EnhancedScroller scroller;
        public MessageItemView viewholder;
        private Dictionary<int, GameObject> prefabpolling = new Dictionary<int, GameObject>();

        /// <summary>
        /// The delegate is set before Setup, so the scroller already has this controller as its
        /// data source.
        /// </summary>
        public override void Setup()
        {
            scroller.Delegate = this;
            scroller.Setup();

            OnEvent<MessagesChanged>().Subscribe(a =>
            {
                _data = a.messages;
                if (_data == null)
                {
                    _data = new List<Message>();
                }
                scroller.ReloadData();
            }).AddTo(Disposer);

            OnEvent<UpdateMessages>().Subscribe(_ =>
            {
                scroller.RefreshActiveCellViews();
            }).AddTo(Disposer);

            OnEvent<ShowMessagePanel>().Subscribe(_ =>
            {
                show();
            }).AddTo(Disposer);
        }

        public void show()
        {

            scroller.gameObject.SetActive(true);
            scroller.ScrollPosition = 0;
        }

        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return _data.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return 140;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            var cellView = scroller.GetCellView(viewholder) as MessageItemView;

            // dataIndex is used as is, so the first message is the first row, unlike the reversed
            // friend list.
            cellView.SetData(_data[dataIndex]);
            return cellView;
        }

    }
}
