namespace Assets._Scripts.Entities.Enums
{
    public enum VALUE_TYPE
    {
        NONE,
        XP,
        GOLD,
        GEMS,
        POKAL,
        CROWN,
        CARD,
        ENDCARD,
        ADS
    }
}
