using Assets._Scripts.Entities.Values;

namespace Assets._Scripts.Entities.Shop
{
    public class ShopItem
    {
        public Cost cost;
        public int rewardvalue;

        public ShopItem(Cost cost, int rewardvalue)
        {
            this.cost = cost;
            this.rewardvalue = rewardvalue;
        }
    }
}
