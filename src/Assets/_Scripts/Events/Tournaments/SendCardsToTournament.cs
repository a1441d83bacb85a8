/*
 * Event payload pairing a TournamentCard with an int count; the constructor sets both fields.
 */
using Assets._Scripts.Entities.Tournaments;
using UnityEngine;

namespace Assets._Scripts.Events.Tournaments
{
	internal class SendCardsToTournament
	{
		public TournamentCard tournament;

		public int count;

		public SendCardsToTournament(TournamentCard tournament, int count)
		{
			this.tournament = tournament;
			this.count = count;
		}
	}
}
