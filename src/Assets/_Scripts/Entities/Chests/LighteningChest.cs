using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Entities.Chests
{
    public class LighteningChest : Chest
    {
        public LighteningChest(int arena) : base(CHEST_TYPE.LIGHTENING, arena)
        {
        }
    }
}
