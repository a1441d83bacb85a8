using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Tournament
{
    public class SendCardToTournamentDto : BaseDto
    {
        public int Cardid { get; set; }
        public int Count { get; set; }
        public long Userid { get; set; }
        public long Tournamentid { get; set; }

        public SendCardToTournamentDto(int cardid, int count, long userid, long tournamentid)
        {
            Cardid = cardid;
            Count = count;
            Userid = userid;
            Tournamentid = tournamentid;
        }
    }
}
