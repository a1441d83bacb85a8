namespace Assets._Scripts.Entities.Enums
{
    public enum TOURNAMENT_STATE_TYPE
    {
        NO_TOURNAMENT,
        COMING,
        ACTIVE,
        ENDED
    }
}
