namespace Assets._Scripts.Utils
{
    public static class LevelCalculator
    {
        public static long getExpForLevelUp(long level)
        {
            return 50L * level * (level + 1);
        }
    }
}
