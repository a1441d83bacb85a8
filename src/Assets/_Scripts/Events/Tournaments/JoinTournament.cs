/*
 * Event payload carrying one Tournament, which the constructor stores in tournament.
 */
using Assets._Scripts.Entities.Tournaments;
using UnityEngine;

namespace Assets._Scripts.Events.Tournaments
{
	internal class JoinTournament
	{
		public Tournament tournament;

		public JoinTournament(Tournament tournament)
		{
			this.tournament = tournament;
		}
	}
}
