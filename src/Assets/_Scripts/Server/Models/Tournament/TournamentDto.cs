using System.Collections.Generic;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Tournament
{
    public class TournamentDto : BaseDto
    {
        public long Tournamentid { get; set; }
        public int Version { get; set; }
        public TOURNAMENT_TYPE Tournamenttype { get; set; }
        public TOURNAMENT_STATE_TYPE TournamentState { get; set; }
        public string Tournamentdata { get; set; }
        public long Start { get; set; }
        public long End { get; set; }
        public long Currenttime { get; set; }
        public TOURNAMENT_COST_TYPE Joincosttype { get; set; }
        public int Joincost { get; set; }
        public TournamentRewardsDto Rewards { get; set; }
        public List<TournamentMemberDto> Tournamentmember { get; set; }
        public TournamentMemberDto MySelf { get; set; }
    }
}
