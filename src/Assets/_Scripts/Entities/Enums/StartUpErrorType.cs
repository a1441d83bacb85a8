namespace Assets._Scripts.Entities.Enums
{
    public enum StartUpErrorType
    {
    }
}
