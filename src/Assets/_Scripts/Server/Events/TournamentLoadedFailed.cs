namespace Assets._Scripts.Server.Events
{
    internal class TournamentLoadedFailed
    {
        private bool reload;

        public TournamentLoadedFailed(bool reload = false)
        {
            this.reload = reload;
        }
    }
}
