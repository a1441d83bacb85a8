namespace Assets._Scripts.Entities.Enums
{
    public enum MESSAGE_VISIBILITY
    {
        ALL,
        PRIVATE,
        GLOBAL
    }
}
