namespace Assets._Scripts.Server.Models.Tournament
{
    public class TournamentMemberDto
    {
        public long Playerid { get; set; }
        public string Name { get; set; }
        public int Level { get; set; }
        public int Prestige { get; set; }
        public int TournementCount { get; set; }
        public int Rankingcount { get; set; }
        public bool RankingSafe { get; set; }
    }
}
