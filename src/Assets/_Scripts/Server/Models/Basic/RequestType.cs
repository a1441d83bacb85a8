namespace Assets._Scripts.Server.Models.Basic
{
    public enum RequestType
    {
        Get,
        Post
    }
}
