using System;
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Entities.Quests
{
    [Serializable]
    public class Quest
    {
        private QUEST_TYPE type;
        private long amount;
        private long current;
        private int reward_xp;
        private bool recieveReward;

        public Quest(QUEST_TYPE type, long amount, int reward_xp)
        {
            this.type = type;
            this.amount = amount;
            this.reward_xp = reward_xp;
        }

        public QUEST_TYPE Type { get => type; set => type = value; }

        public long Amount { get => amount; set => amount = value; }

        public long Current { get => current; set => current = value; }

        public int Reward_xp { get => reward_xp; set => reward_xp = value; }

        public bool RecieveReward { get => recieveReward; set => recieveReward = value; }

        public bool isReady()
        {
            return Current >= Amount;
        }
    }
}
