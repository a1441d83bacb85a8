namespace Assets._Scripts.Entities.Cards
{
    public class SingleChestCard : ChestCard
    {
        public Card card;

        public SingleChestCard(Card card, int value) : base(value)
        {
            this.card = card;
        }

        public override SingleChestCard Rewardcard => this;
    }
}
