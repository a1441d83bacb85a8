/*
 * Event payload carrying one PlayCard, which the constructor stores in card.
 */
using Assets._Scripts.Entities.Cards;
using UnityEngine;

namespace Assets._Scripts.Events.UpgradeView
{
	internal class SetupUpgradeCard
	{
		public PlayCard card;

		public SetupUpgradeCard(PlayCard card)
		{
			this.card = card;
		}
	}
}
