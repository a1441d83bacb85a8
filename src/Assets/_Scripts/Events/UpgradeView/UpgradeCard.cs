/*
 * Event payload carrying one PlayCard, which the constructor stores.
 */
using Assets._Scripts.Entities.Cards;
using UnityEngine;

namespace Assets._Scripts.Events.UpgradeView
{
	internal class UpgradeCard
	{
		public PlayCard card;

		public UpgradeCard(PlayCard card)
		{
			this.card = card;
		}
	}
}
