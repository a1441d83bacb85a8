using System.Collections.Generic;
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Server.Models.Tournament;

namespace Assets._Scripts.Entities.Tournaments
{
    public class TournamentCard : Tournament
    {
        private PlayCard playcard;

        public TournamentCard(int version, TOURNAMENT_STATE_TYPE tournamentState, PlayCard playcard, TournamentMember myselfmember, long tournamentid, List<TournamentMember> tournamentmember, TOURNAMENT_TYPE tournamenttype, TournamentRewardsDto rewards, long start, long end, long currenttime, VALUE_TYPE joincosttype, int joincost)
            : base(version, tournamentState, myselfmember, tournamentid, tournamentmember, tournamenttype, rewards, start, end, currenttime, joincosttype, joincost)
        {
            this.playcard = playcard;
        }

        public PlayCard Playcard { get => playcard; set => playcard = value; }

        public void AddToMyTournamentCount(int count)
        {
            Myselfmember.Tournamentcount += count;
        }

        public void RemoveFromMyTournamentCount(int count)
        {
            Myselfmember.Tournamentcount -= count;
        }
    }
}
