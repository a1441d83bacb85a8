namespace Assets._Scripts.Server.Models.Basic
{
    public class PageDto<T>
    {
    }
}
