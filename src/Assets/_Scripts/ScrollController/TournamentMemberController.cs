/*
 * Shows the members of the current tournament in an EnhancedScroller, acting as its delegate with
 * one TournamentMemberItemView template per row. A NewTournament event takes the member list from
 * the tournament and reloads the scroller, while RefreshTournamentMemberScroller only redraws the
 * visible rows. Rows keep list order and a fixed height of 140.
 */
using EnhancedUI.EnhancedScroller;
using System;
using System.Collections.Generic;
using UniRx;
using uFrame.Kernel;
using UnityEngine;
using Assets._Scripts.Entities.Tournaments;
using Assets._Scripts.Events.Tournaments;
using Assets._Scripts.UI.Tournaments;

namespace Assets._Scripts.ScrollController
{
    public class TournamentMemberController : SystemServiceMonoBehavior, IEnhancedScrollerDelegate
    {
        private List<TournamentMember> _data;
        public EnhancedScroller scroller;
        public TournamentMemberItemView viewholder;
        private Dictionary<int, GameObject> prefabpolling = new Dictionary<int, GameObject>();

        public override void Setup()
        {
            scroller.Delegate = this;
            scroller.Setup();
            OnEvent<NewTournament>().Subscribe(a =>
            {
                // A NewTournament without a tournament keeps the previous member list. An empty
                // list takes its place only when no list was set yet or the tournament's list is
                // null.
                if (a.tournament != null)
                {
                    _data = a.tournament.Tournamentmember;
                }
                if (_data == null)
                {
                    _data = new List<TournamentMember>();
                }
                scroller.ReloadData();
            }).AddTo(Disposer);
            OnEvent<RefreshTournamentMemberScroller>().Subscribe(_ =>
            {
                scroller.RefreshActiveCellViews();
            }).AddTo(Disposer);
        }

        /// <summary>
        /// Activates the scroller and returns it to the top. No subscription in this class calls
        /// it.
        /// </summary>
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
            var cellView = scroller.GetCellView(viewholder) as TournamentMemberItemView;

            cellView.SetData(_data[dataIndex]);
            return cellView;
        }

    }
}
