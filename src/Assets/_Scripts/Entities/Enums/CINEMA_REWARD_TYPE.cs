namespace Assets._Scripts.Entities.Enums
{
    public enum CINEMA_REWARD_TYPE
    {
        GOLD,
        GEMS,
        CARD
    }
}
