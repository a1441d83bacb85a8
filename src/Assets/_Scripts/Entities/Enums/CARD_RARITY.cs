namespace Assets._Scripts.Entities.Enums
{
    public enum CARD_RARITY
    {
        COMMON,
        RARE,
        EPIC,
        LEGENDARY
    }
}
