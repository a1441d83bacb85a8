/*
 * Event payload carrying a list of ChestCard rewards; the constructor stores the list reference as
 * passed.
 */
using Assets._Scripts.Entities.Cards;
using System.Collections.Generic;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	internal class PlayerGetCards
	{
		public List<ChestCard> rewards;

		public PlayerGetCards(List<ChestCard> rewards)
		{
			this.rewards = rewards;
		}
	}
}
