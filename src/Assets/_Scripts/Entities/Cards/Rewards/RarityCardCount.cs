namespace Assets._Scripts.Entities.Cards.Rewards
{
    public class RarityCardCount
    {
        public int safecards;
        public bool extracard;

        public RarityCardCount(int safecards, bool extracard)
        {
            this.safecards = safecards;
            this.extracard = extracard;
        }
    }
}
