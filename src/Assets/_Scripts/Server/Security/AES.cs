namespace Assets._Scripts.Server.Security
{
    public class AES
    {
    }
}
