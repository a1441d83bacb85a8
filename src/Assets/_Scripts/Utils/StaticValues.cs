namespace Assets._Scripts.Utils
{
    public static class StaticValues
    {
        public const int maxQuestAvailable = 3;
        public const int maxCinemaQuestAvailable = 3;
        public const int maxPrestige = 10;
        public const int player_maxlevel = 100;
        public const long maxgold = 100000000;
        public const long maxgems = 1000000;

        // per index: value (ms) for each card level, index 0 unused
        public static readonly int[][] freezedurationindex =
        {
            new[] { 0, 4000, 4300, 4600, 4900, 5200, 5500, 5800, 6100, 6400, 6700, 7000, 7300, 7600 },
        };

        public static readonly int[][] durationindex =
        {
            new[] { 0, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500, 12000 },
            new[] { 0, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500, 12000, 12500, 13000, 13500, 14000 },
        };

        // level of the spawned, cloned or mirrored card for each card level
        public static readonly int[][] levelindex =
        {
            new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 },
            new[] { 0, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 13 },
        };

        public static readonly int[][] healingamountindex =
        {
            new[] { 0, 100, 110, 121, 133, 146, 161, 177, 194, 214, 235, 259, 285, 313 },
        };
    }
}
