namespace Assets._Scripts.Server.Security
{
    public static class SecretString
    {
        public static string secret = "chestsimulator";
    }
}
