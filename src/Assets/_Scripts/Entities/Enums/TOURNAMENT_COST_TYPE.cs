namespace Assets._Scripts.Entities.Enums
{
    public enum TOURNAMENT_COST_TYPE
    {
        GOLD,
        GEMS
    }
}
