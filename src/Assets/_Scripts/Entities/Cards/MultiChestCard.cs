namespace Assets._Scripts.Entities.Cards
{
    public class MultiChestCard : ChestCard
    {
        public SingleChestCard card_left;
        public SingleChestCard card_right;

        private SingleChestCard rewardcard;

        public MultiChestCard(SingleChestCard card_left, SingleChestCard card_right, int value) : base(value)
        {
            this.card_left = card_left;
            this.card_right = card_right;
            rewardcard = card_left;
        }

        public override SingleChestCard Rewardcard => rewardcard;

        public void setRewardCard(SingleChestCard card)
        {
            rewardcard = card;
        }
    }
}
