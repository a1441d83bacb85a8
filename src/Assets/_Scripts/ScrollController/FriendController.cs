/*
 * Keeps a list of friend records and serves it to an EnhancedScroller as its delegate, drawing
 * every row from one FriendItemView template. Setup makes this object the scroller's delegate and
 * subscribes to events: two load events replace the list and reload the scroller, one redraws the
 * visible rows in place, and a show event scrolls to the top and publishes a LoadFriends request.
 * The scroller then calls back for the row count, a fixed row height and each row's view, and the
 * list is shown in reverse order.
 */
using EnhancedUI.EnhancedScroller;
using System;
using System.Collections.Generic;
using System.Linq;
using UniRx;
using uFrame.Kernel;
using UnityEngine;
using Assets._Scripts.Events.Friends;
using Assets._Scripts.Server.Events;
using Assets._Scripts.Server.Models.Friends;
using Assets._Scripts.UI.Friends;

namespace Assets._Scripts.ScrollController
{
    public class FriendController : SystemServiceMonoBehavior, IEnhancedScrollerDelegate
    {
        /// <summary>
        /// Each load event replaces this list. A null list from an event becomes an empty one, so
        /// the count stays defined.
        /// </summary>
        private List<FriendDto> _data;
        public EnhancedScroller scroller;
        public FriendItemView viewholder;
        private Dictionary<int, GameObject> prefabpolling = new Dictionary<int, GameObject>();

        public override void Setup()
        {
            scroller.Delegate = this;
            scroller.Setup();
            OnEvent<FriendsLoadedSuccess>().Subscribe(a =>
            {
                _data = a.friends;
                if (_data == null)
                {
                    _data = new List<FriendDto>();
                }
                scroller.ReloadData();
            }).AddTo(Disposer);
            OnEvent<FriendsChanges>().Subscribe(a =>
            {
                _data = a.friends;
                if (_data == null)
                {
                    _data = new List<FriendDto>();
                }
                scroller.ReloadData();
            }).AddTo(Disposer);

            OnEvent<RefreshFriendScroller>().Subscribe(_ =>
            {
                scroller.RefreshActiveCellViews();
            }).AddTo(Disposer);

            OnEvent<ShowFriendsPanel>().Subscribe(_ =>
            {
                show();
                Publish(new LoadFriends());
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

            // Rows run from the end of the list backwards. With 5 friends, dataIndex 0 maps to
            // item 4 and dataIndex 4 maps to item 0.
            var reversedindex = (_data.Count() - 1) - dataIndex;
            var cellView = scroller.GetCellView(viewholder) as FriendItemView;

            cellView.SetData(_data[reversedindex]);
            return cellView;
        }

    }
}
