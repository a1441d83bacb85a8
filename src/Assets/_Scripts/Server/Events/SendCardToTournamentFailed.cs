/*
 * An event object for a failed card send; it carries the target TournamentCard and the count given
 * to the constructor.
 */
using Assets._Scripts.Entities.Tournaments;

namespace Assets._Scripts.Server.Events
{
    internal class SendCardToTournamentFailed
    {
        public TournamentCard tournament;
        public int count;
        public SendCardToTournamentFailed(TournamentCard tournament, int count)
        {
            this.tournament = tournament;
            this.count = count;
        }
    }
}
