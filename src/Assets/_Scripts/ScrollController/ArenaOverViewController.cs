/*
 * Acts as the delegate of an EnhancedScroller that shows one cell per League. Setup registers the
 * delegate and subscribes to three events: PlayerLoaded fills _data from LeagueService and reloads
 * the scroller, ClickOnArenaView is republished as ShowArenaOverview, and ShowArenaOverview calls
 * show to open the list at the player's arena. The scroller then calls GetNumberOfCells,
 * GetCellViewSize and GetCellView, and both per-cell methods reverse the data index, so the last
 * league is drawn first. Cell heights and instantiated arena prefabs are cached per league index.
 */
using System.Collections.Generic;
using System.Linq;
using Assets._Scripts.Entities.Arena;
using Assets._Scripts.Events.ArenaView;
using Assets._Scripts.Events.PanelController;
using Assets._Scripts.Events.StartUp;
using Assets._Scripts.Events.User;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.UI.ArenaView;
using EnhancedUI.EnhancedScroller;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.ScrollController
{
    public class ArenaOverViewController : SystemServiceMonoBehavior, IEnhancedScrollerDelegate
    {
        [Inject] public CardService cservice;
        [Inject] public PlayerService pservice;
        [Inject] public LeagueService aservice;

        public EnhancedScroller scroller;
        public ArenaOverviewItem viewholder;

        /// <summary>
        /// Arena prefab instances keyed by league index, created once and reused whenever that cell
        /// is shown again.
        /// </summary>
        Dictionary<int, GameObject> prefabpolling = new Dictionary<int, GameObject>();
        /// <summary>
        /// Cell heights keyed by league index, filled on the first request for each one.
        /// </summary>
        Dictionary<int, float> sizepooling = new Dictionary<int, float>();
        private List<League> _data;

        public override void Setup()
        {
            scroller.Delegate = this;
            scroller.Setup();

            this.OnEvent<PlayerLoaded>().Subscribe(_ =>
            {
                _data = aservice.Data_arena;
                // A null list from the service becomes empty, so the count-based delegate methods
                // then report zero cells.
                if (_data == null)
                {
                    _data = new List<League>();
                }
                scroller.ReloadData();
            }).AddTo(Disposer);

            this.OnEvent<ClickOnArenaView>().Subscribe(_ =>
            {
                Publish(new ShowArenaOverview());
            }).AddTo(Disposer);

            this.OnEvent<ShowArenaOverview>().Subscribe(_ =>
            {
                show();
            }).AddTo(Disposer);
        }

        public void show()
        {
            scroller.gameObject.SetActive(true);
            // Needs _data to be set, so PlayerLoaded must arrive first. Example: 5 leagues and a
            // data position id of 2 give data index 3, which the reversed mapping turns into
            // league index 1.
            scroller.ScrollPosition = scroller.GetScrollPositionForDataIndex(_data.Count() - pservice.getPlayerArena().getDataPosId(), EnhancedScroller.CellViewPositionEnum.Before);
        }

        public int GetNumberOfCells(EnhancedScroller scroller) {

            return _data.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            // Reversed order: with 5 leagues, data index 0 reads league 4.
            int id = _data.Count() - 1 - dataIndex;
            if (sizepooling.ContainsKey(id))
            {
                return sizepooling[id];
            }

            int ccount = cservice.getCardsInArena(_data[id].getArenaId()).Count();
            // Four cards per row: 6 cards give 2 rows and a height of 901.5 + 480 + 20 = 1401.5.
            int rowcount = Mathf.CeilToInt(ccount / 4f);
            if ((ccount / 4f) - rowcount > 0)
            {
                rowcount += 1;
            }
            float size = 901.5f + 240 * rowcount + 20;
            // With no cards there are 0 rows, so 921.5 shrinks to 821.5.
            if(ccount == 0)
            {
                size -= 100;
            }
            // Season entries are 171.5 shorter than other leagues.
            if(_data[id] is Assets._Scripts.Entities.Arena.Season)
            {
                size -= 171.5f;
            }
            sizepooling.Add(id, size);
            return size;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            int id = _data.Count() - 1 - dataIndex;
            var cellView = scroller.GetCellView(viewholder) as ArenaOverviewItem;
            GameObject prefab;
            if (prefabpolling.ContainsKey(id))
            {
                prefab = prefabpolling[id];
            }
            else
            {
                // On first use of a league, its prefab is instantiated under this cell's
                // arenaPrefabParent with its Animator disabled, then cached; Season prefabs are
                // set to show only their icon.
                prefab = GameObject.Instantiate(_data[id].Prefab, cellView.arenaPrefabParent);
                prefab.GetComponent<Animator>().enabled = false;
                prefabpolling.Add(id, prefab);
                if(_data[id] is Entities.Arena.Season)
                {
                    prefab.GetComponent<ArenaOverViewSeasonItem>().setOnlyIcon();
                    
                }
            }
            cellView.SetData(_data[id], prefab, pservice.getPlayerArena(), cservice.getCardsInArena(_data[id].getArenaId()));
            return cellView;
        }
    }
}
