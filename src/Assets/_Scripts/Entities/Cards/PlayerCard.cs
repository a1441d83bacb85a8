using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace Assets._Scripts.Entities.Cards
{
    [Serializable]
    public class PlayerCard
    {
        private int id;
        private int amount;
        private ObscuredInt level;

        public PlayerCard(int id, int amount, int level)
        {
            this.id = id;
            this.amount = amount;
            this.level = level;
        }

        public int Id { get => id; set => id = value; }

        public int Amount { get => amount; set => amount = value; }

        public ObscuredInt Level { get => level; set => level = value; }

        public void Add(int value)
        {
            amount += value;
        }
    }
}
