namespace Assets._Scripts.Entities.Enums
{
    public enum CARD_TYPE
    {
        TROOP,
        SPELL,
        BUILDING,
        GOLD,
        GEMS
    }
}
