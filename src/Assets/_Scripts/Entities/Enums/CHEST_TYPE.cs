namespace Assets._Scripts.Entities.Enums
{
    public enum CHEST_TYPE
    {
        WOODEN,
        SILVER,
        GOLD,
        CROWN,
        MAGICAL,
        GIANT,
        EPIC,
        SUPERMAGICAL,
        LEGENDARY,
        KINGCHEST,
        LKINGCHEST,
        DRAFT,
        LIGHTENING,
        FORTUNE,
        TOURNEMENT500_1ST,
        TOURNEMENT2000_1ST,
        TOURNEMENT10000_1ST
    }
}
