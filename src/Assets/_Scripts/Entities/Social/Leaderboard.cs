namespace Assets._Scripts.Entities.Social
{
    public class Leaderboard
    {
        public static readonly Leaderboard trophies = new Leaderboard("leaderboardTrophies");

        public readonly string id;

        private Leaderboard(string id)
        {
            this.id = id;
        }
    }
}
