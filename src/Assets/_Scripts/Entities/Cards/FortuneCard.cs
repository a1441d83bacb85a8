using System;

namespace Assets._Scripts.Entities.Cards
{
    [Serializable]
    public class FortuneCard
    {
        private int cardid;
        private int value;

        public FortuneCard(int cardid, int value)
        {
            this.cardid = cardid;
            this.value = value;
        }

        public int Cardid { get => cardid; set => cardid = value; }

        public int Value { get => value; set => this.value = value; }
    }
}
