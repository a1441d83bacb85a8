using Assets._Scripts.Entities.Tournaments;

namespace Assets._Scripts.Server.Events
{
    internal class JoinTournamentFailed
    {
        public Tournament tournament;

        public JoinTournamentFailed(Tournament tournament)
        {
            this.tournament = tournament;
        }
    }
}
