namespace Assets._Scripts.Entities.SellCardsOnMaxLevel
{
    public class SellCardsData
    {
        private long sellamount;
        private int cardcount;

        public SellCardsData(long sellamount, int cardcount)
        {
            this.sellamount = sellamount;
            this.cardcount = cardcount;
        }

        public long Sellamount { get => sellamount; set => sellamount = value; }

        public int Cardcount { get => cardcount; set => cardcount = value; }
    }
}
