namespace Assets._Scripts.Entities.Enums
{
    public enum MESSAGE_GIFT_TYPE
    {
        GOLD,
        GEMS
    }
}
