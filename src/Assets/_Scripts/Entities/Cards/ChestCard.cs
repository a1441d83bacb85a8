namespace Assets._Scripts.Entities.Cards
{
    public abstract class ChestCard
    {
        private int value;

        protected ChestCard(int value)
        {
            this.value = value;
        }

        public int Value { get => value; set => this.value = value; }

        public abstract SingleChestCard Rewardcard { get; }

        public bool isVisibleOnYouGot()
        {
            return Rewardcard != null && Value > 0;
        }
    }
}
