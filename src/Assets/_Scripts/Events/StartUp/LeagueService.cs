using System.Collections.Generic;
using System.Linq;
using Assets._Scripts.Entities.Arena;
using Assets._Scripts.Events.ArenaView;
using Assets._Scripts.Events.User;
using Newtonsoft.Json;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.Events.StartUp
{
    public class LeagueService : SystemService
    {
        public const int COUNT_NORMAL_ARENAS = 12;

        [Inject]
        public PlayerService pservice;

        private List<League> data_arena;
        private List<Season> seasons;
        private League currentLeague;

        public List<League> Data_arena { get => data_arena; }

        public override void Setup()
        {
            base.Setup();
            var data = JsonConvert.DeserializeObject<LeagueData>(Resources.Load<TextAsset>("Leagues").text);

            data_arena = new List<League>();
            foreach (var a in data.arenas)
            {
                Data_arena.Add(new Arena { Leagueid = a.id, Namekey = a.namekey, PokalCountToEnter = a.trophies });
            }
            seasons = new List<Season>();
            foreach (var s in data.seasons)
            {
                seasons.Add(new Season { Leagueid = s.id, Namekey = s.namekey, PokalCountToEnter = s.trophies });
            }
            Data_arena.AddRange(seasons);
            data_arena = Data_arena.OrderBy(x => x.PokalCountToEnter).ToList();
            for (int i = 0; i < Data_arena.Count; i++)
            {
                Data_arena[i].setPrefix(i.ToString());
            }

            this.OnEvent<PlayerEnterNewArena>().Subscribe(a => { currentLeague = a._arena; }).AddTo(Disposer);
            this.OnEvent<PlayerLoaded>().Subscribe(a =>
            {
                currentLeague = pservice.calculateArena((int)a._player.Pokal);
                this.Publish(new ShowNewArenaOnArenaField(currentLeague));
            }).AddTo(Disposer);
            this.OnEvent<PlayerChangedPokal>().Subscribe(a => { checkLeagueChanged((int)a._player.Pokal); }).AddTo(Disposer);
        }

        public List<Season> getAllSeasons()
        {
            return seasons;
        }

        private void checkLeagueChanged(int trophies)
        {
            League league = pservice.calculateArena(trophies);
            if (currentLeague == null || league == null || ReferenceEquals(league, currentLeague))
            {
                return;
            }
            League oldleague = currentLeague;
            if (league.PokalCountToEnter > oldleague.PokalCountToEnter)
            {
                this.Publish(new PlayerEnterNewArena(league));
            }
            else
            {
                currentLeague = league;
                this.Publish(new PlayerLeaveArena(oldleague));
            }
            this.Publish(new ShowNewArenaOnArenaField(league));
            this.Publish(new PlayArenaSound(league));
        }

        private class LeagueData
        {
            public List<LeagueItem> arenas;
            public List<LeagueItem> seasons;
        }

        private class LeagueItem
        {
            public int id;
            public string namekey;
            public int trophies;
        }
    }
}
