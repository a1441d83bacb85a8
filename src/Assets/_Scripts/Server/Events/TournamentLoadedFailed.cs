/*
 * Carries one public flag, reload, set by the constructor and false unless given.
 */
namespace Assets._Scripts.Server.Events
{
    internal class TournamentLoadedFailed
    {
        public bool reload;

        public TournamentLoadedFailed(bool reload = false)
        {
            this.reload = reload;
        }
    }
}
