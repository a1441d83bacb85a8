using Assets._Scripts.Events.StartUp;

using UnityEngine;

namespace Assets._Scripts.Entities.Arena
{
    public class Season : League
    {
        public Season()
        {
        }

        public override int getArenaId()
        {
            return LeagueService.COUNT_NORMAL_ARENAS;
        }

        public int getSeasonId()
        {
            return Leagueid;
        }

        public override string getLeagueString()
        {
            return string.Format(I2.Loc.ScriptLocalization.Arena.seasonx, Leagueid);
        }

        public override int getDataPosId()
        {
            return getArenaId() + getSeasonId() + 1;
        }

        public override void setPrefix(string prefix)
        {
            Prefab = Resources.Load<GameObject>("Prefabs/Arenas/Arena" + prefix);
            Entersound = Resources.Load<AudioClip>("Sounds/Arenas/Arena12");
        }
    }
}
