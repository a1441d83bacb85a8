/*
 * Event payload pairing a SingleChestCard with a StrikeYouGotCardView; the constructor stores both
 * as given.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.UI.StrikeView;
using UnityEngine;

namespace Assets._Scripts.Events.StrikeView
{
	public class StrikeCard
	{
		public SingleChestCard card;
		public StrikeYouGotCardView view;
		

		public StrikeCard(SingleChestCard card, StrikeYouGotCardView view)
		{
			this.card = card;
			this.view = view;
		}

	}
}
