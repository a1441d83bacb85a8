namespace Assets._Scripts.Server.Models.Basic
{
    public class EmptyDto : BaseDto
    {
    }
}
