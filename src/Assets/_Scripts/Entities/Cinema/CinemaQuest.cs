using System;
using Assets._Scripts.Entities.Enums;
using CodeStage.AntiCheat.ObscuredTypes;

namespace Assets._Scripts.Entities.Cinema
{
    [Serializable]
    public class CinemaQuest
    {
        private CINEMA_REWARD_TYPE type;
        private long amount;
        private long current;
        private int reward_amount;
        private ObscuredInt cardid;

        public CinemaQuest(CINEMA_REWARD_TYPE type, long amount, int reward_amount, ObscuredInt cardid)
        {
            this.type = type;
            this.amount = amount;
            this.reward_amount = reward_amount;
            this.cardid = cardid;
        }

        public CINEMA_REWARD_TYPE Type { get => type; set => type = value; }

        public long Amount { get => amount; set => amount = value; }

        public long Current { get => current; set => current = value; }

        public int Reward_amount { get => reward_amount; set => reward_amount = value; }

        public ObscuredInt Cardid { get => cardid; set => cardid = value; }

        public bool isReady()
        {
            return Current >= Amount;
        }
    }
}
