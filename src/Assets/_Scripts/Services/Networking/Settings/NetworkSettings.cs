namespace Assets._Scripts.Services.Networking.Settings
{
    public static class NetworkSettings
    {
        public static string LinkForDownload => "https://play.google.com/store/apps/details?id=" + VersionService.BUNDLE_IDENTIFIER;
    }
}
