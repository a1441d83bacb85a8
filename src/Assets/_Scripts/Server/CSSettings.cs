/*
 * Supplies the API base URLs; a GAME_SERVER_URL environment variable overrides both built-in
 * defaults.
 */
namespace Assets._Scripts.Server
{
    public static class CSSettings
    {
        public static string ApiPath => System.Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? (VersionService.DEBUGBUILD ? "http://api-dev.example/api/" : "https://api.example/api/");

        /// <summary>
        /// Unlike ApiPath, this is a field read once when the type initializes, so later
        /// environment changes are not seen.
        /// </summary>
        public static string ApiPathMaintenance = System.Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "https://maintenance.example/api/";

    }
}
