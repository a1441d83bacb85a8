namespace Assets._Scripts.Entities.Enums
{
    public enum VIDEOAD_PLACEMENT
    {
        CINEMA,
        FREE_GOLD
    }
}
