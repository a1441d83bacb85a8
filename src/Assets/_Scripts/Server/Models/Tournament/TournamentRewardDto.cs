namespace Assets._Scripts.Server.Models.Tournament
{
    public class TournamentRewardDto
    {
        public int Groupid { get; set; }
        public int Fromrank { get; set; }
        public int Torank { get; set; }
        public int Reward { get; set; }
    }
}
