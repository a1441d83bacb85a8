using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Entities.Chests
{
    public class FortuneChest : Chest
    {
        private bool isChestForcast;

        public FortuneChest(int arena, bool isChestForcast) : base(CHEST_TYPE.FORTUNE, arena)
        {
            this.isChestForcast = isChestForcast;
        }

        public bool IsChestForcast => isChestForcast;
    }
}
