/*
 * Event payload carrying one Player reference, which the constructor stores in player.
 */
using Assets._Scripts.Entities.User;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	public class SafePlayerDataToServer
	{
		public Player player;
		

		public SafePlayerDataToServer(Player player)
		{
			this.player = player;
		}
	}
}
