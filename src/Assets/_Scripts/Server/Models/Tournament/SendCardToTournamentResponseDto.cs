using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Tournament
{
    public class SendCardToTournamentResponseDto : BaseDto
    {
        public bool Success { get; set; }
        public int Response { get; set; }
    }
}
