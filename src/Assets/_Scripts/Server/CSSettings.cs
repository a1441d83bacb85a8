namespace Assets._Scripts.Server
{
    public static class CSSettings
    {
        public static string ApiPath => VersionService.DEBUGBUILD ? "http://api-dev.example/api/" : "https://api.example/api/";

        public static string ApiPathMaintenance = "https://maintenance.example/api/";

    }
}
