using UnityEngine;

namespace Assets._Scripts.Entities.Tournaments
{
    public class TournamentMember
    {
        private long playerid;
        private int tournamentcount;
        private string name;
        private int prestige;
        private int level;
        private int rankingcount;
        private Sprite crown;
        private bool isSelf;
        private TournamentMemberReward reward;
        private bool rankingSafe;

        public TournamentMember(long playerid, int tournamentcount, string name, int prestige, int level, int rankingcount, Sprite crown, bool isSelf, TournamentMemberReward reward, bool rankingSafe)
        {
            this.playerid = playerid;
            this.tournamentcount = tournamentcount;
            this.name = name;
            this.prestige = prestige;
            this.level = level;
            this.rankingcount = rankingcount;
            this.crown = crown;
            this.isSelf = isSelf;
            this.reward = reward;
            this.rankingSafe = rankingSafe;
        }

        public long Playerid { get => playerid; set => playerid = value; }

        public int Tournamentcount { get => tournamentcount; set => tournamentcount = value; }

        public string Name { get => name; set => name = value; }

        public int Prestige { get => prestige; set => prestige = value; }

        public int Level { get => level; set => level = value; }

        public int Rankingcount { get => rankingcount; set => rankingcount = value; }

        public Sprite Crown { get => crown; set => crown = value; }

        public bool IsSelf { get => isSelf; set => isSelf = value; }

        public TournamentMemberReward Reward { get => reward; set => reward = value; }

        public bool RankingSafe { get => rankingSafe; set => rankingSafe = value; }
    }
}
