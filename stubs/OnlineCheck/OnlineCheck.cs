// Stand-in for Crosstales OnlineCheck: online unless the environment variable GAME_ONLINE is "0".
using System;

namespace Crosstales.OnlineCheck
{
    public class OnlineCheck
    {
        public static bool isInternetAvailable
        {
            get { return Environment.GetEnvironmentVariable("GAME_ONLINE") != "0"; }
        }
    }
}
