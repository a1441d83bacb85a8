namespace Assets._Scripts.Services.Networking.Settings
{
    public static class NetworkSettings
    {
        public static string LinkForDownload => "https://play.google.com/store/apps/details?id=" + VersionService.BUNDLE_IDENTIFIER;

        public static string LinkForSocial(SocialButton.SOCIAL_TYPE type)
        {
            switch (type)
            {
                case SocialButton.SOCIAL_TYPE.FACEBOOK: return "https://www.facebook.com/chestsimulator";
                case SocialButton.SOCIAL_TYPE.TWITTER: return "https://twitter.com/chestsimulator";
                default: return "https://www.instagram.com/chestsimulator";
            }
        }
    }
}
