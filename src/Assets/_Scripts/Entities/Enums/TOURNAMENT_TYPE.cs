namespace Assets._Scripts.Entities.Enums
{
    public enum TOURNAMENT_TYPE
    {
        NONE,
        CARD
    }
}
