/*
 * Event payload that pairs a Leaderboard with a long count, both set by the constructor.
 */
using Assets._Scripts.Entities.Social;

namespace Assets._Scripts.Events.Social
{
    public class SendToLeaderboard
    {
        public Leaderboard leaderboard;

        public long count;

        public SendToLeaderboard(Leaderboard leaderboard, long count)
        {
            this.leaderboard = leaderboard;
            this.count = count;
        }
    }
}
