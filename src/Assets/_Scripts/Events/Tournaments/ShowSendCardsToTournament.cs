/*
 * Event payload holding a TournamentCard in a field named tournament, set by the constructor.
 */
using Assets._Scripts.Entities.Tournaments;
using UnityEngine;

namespace Assets._Scripts.Events.Tournaments
{
	internal class ShowSendCardsToTournament
	{
		public TournamentCard tournament;

		public ShowSendCardsToTournament(TournamentCard tournament)
		{
			this.tournament = tournament;
		}
	}
}
