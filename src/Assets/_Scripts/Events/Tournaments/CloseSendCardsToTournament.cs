/*
 * Event payload holding a TournamentCard in a field named tournament, set by the constructor.
 */
using Assets._Scripts.Entities.Tournaments;
using UnityEngine;

namespace Assets._Scripts.Events.Tournaments
{
	internal class CloseSendCardsToTournament
	{
		public TournamentCard tournament;

		public CloseSendCardsToTournament(TournamentCard tournament)
		{
			this.tournament = tournament;
		}
	}
}
