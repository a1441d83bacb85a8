namespace Assets._Scripts.Entities.Enums
{
    public enum SIDE_TYPE
    {
        ACHIEVEMENTS,
        LEADERBOARD
    }
}
