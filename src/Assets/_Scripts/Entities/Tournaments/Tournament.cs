using System;
using System.Collections.Generic;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Values;
using Assets._Scripts.Server.Models.Tournament;

namespace Assets._Scripts.Entities.Tournaments
{
    public class Tournament
    {
        private long tournamentid;
        private int version;
        private TOURNAMENT_STATE_TYPE tournamentState;
        private TOURNAMENT_TYPE tournamenttype;
        private long start;
        private long end;
        private long currenttime;
        private Cost joincost;
        private TournamentRewardsDto rewards;
        private List<TournamentMember> tournamentmember = new List<TournamentMember>();
        private TournamentMember myselfmember;

        public Tournament(int version, TOURNAMENT_STATE_TYPE tournamentState, TOURNAMENT_TYPE tournamenttype)
        {
            this.version = version;
            this.tournamentState = tournamentState;
            this.tournamenttype = tournamenttype;
        }

        public Tournament(int version, TOURNAMENT_STATE_TYPE tournamentState, TournamentMember myselfmember, long tournamentid, List<TournamentMember> tournamentmember, TOURNAMENT_TYPE tournamenttype, TournamentRewardsDto rewards, long start, long end, long currenttime, VALUE_TYPE joincosttype, int joincost)
            : this(version, tournamentState, tournamenttype)
        {
            this.myselfmember = myselfmember;
            this.tournamentid = tournamentid;
            this.tournamentmember = tournamentmember;
            this.rewards = rewards;
            this.start = start;
            this.end = end;
            this.currenttime = currenttime;
            this.joincost = new Cost(joincosttype, joincost);
        }

        public long Tournamentid { get => tournamentid; set => tournamentid = value; }

        public int Version { get => version; set => version = value; }

        public TOURNAMENT_STATE_TYPE TournamentState { get => tournamentState; set => tournamentState = value; }

        public TOURNAMENT_TYPE Tournamenttype { get => tournamenttype; set => tournamenttype = value; }

        public long Start { get => start; set => start = value; }

        public long End { get => end; set => end = value; }

        public long Currenttime { get => currenttime; set => currenttime = value; }

        public Cost Joincost { get => joincost; set => joincost = value; }

        public TournamentRewardsDto Rewards { get => rewards; set => rewards = value; }

        public List<TournamentMember> Tournamentmember { get => tournamentmember; set => tournamentmember = value; }

        public TournamentMember Myselfmember { get => myselfmember; set => myselfmember = value; }

        public long getTimeLeft()
        {
            long until = TournamentState == TOURNAMENT_STATE_TYPE.COMING ? Start : End;
            return Math.Max(0, until - Currenttime);
        }

        public long reduceTournamentTime()
        {
            Currenttime++;
            return getTimeLeft();
        }
    }
}
