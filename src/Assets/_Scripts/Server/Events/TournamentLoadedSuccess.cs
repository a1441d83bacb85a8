/*
 * An event object that hands a loaded TournamentDto, together with a reload flag, to listeners.
 */
using Assets._Scripts.Entities.Tournaments;
using Assets._Scripts.Server.Models.Tournament;

namespace Assets._Scripts.Server.Events
{
    internal class TournamentLoadedSuccess
    {
        public TournamentDto tournament;
        public bool reload;

        /// <summary>
        /// If reload is left out, it stays false, so callers that pass only the tournament produce
        /// an event that is not a reload.
        /// </summary>
        public TournamentLoadedSuccess(TournamentDto tournament, bool reload = false)
        {
            this.tournament = tournament;
            this.reload = reload;
        }
    }
}
