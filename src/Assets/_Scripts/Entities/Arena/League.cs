using UnityEngine;

namespace Assets._Scripts.Entities.Arena
{
    public class League
    {
        private string namekey = string.Empty;

        private int pokalCountToEnter;

        private GameObject prefab;
        private AudioClip entersound;

        private string prefix;
        private int leagueid;

        public League()
        {
        }

        public string Namekey
        {
            get => I2.Loc.ScriptLocalization.Get("Arena/" + namekey);
            set => namekey = value;
        }

        public int PokalCountToEnter
        {
            get => pokalCountToEnter;
            set => pokalCountToEnter = value;
        }

        public GameObject Prefab
        {
            get => prefab;
            set => prefab = value;
        }

        public AudioClip Entersound
        {
            get => entersound;
            set => entersound = value;
        }

        public virtual int getArenaId()
        {
            return Leagueid;
        }

        public virtual int getDataPosId()
        {
            return Leagueid + 1;
        }

        public int Leagueid { get => leagueid; set => leagueid = value; }

        public virtual void setPrefix(string prefix)
        {
            Prefab = Resources.Load<GameObject>("Prefabs/Arenas/Arena" + prefix);
            Entersound = Resources.Load<AudioClip>("Sounds/Arenas/Arena" + prefix);
        }

        public virtual string getLeagueString()
        {
            return string.Empty;
        }
    }
}
