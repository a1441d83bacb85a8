/*
 * Event payload with a Player and a firstload flag, both set by the constructor.
 */
using Assets._Scripts.Entities.User;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	public class InitPlayer
	{
		public Player player;
		public bool firstload;
		

		public InitPlayer(Player player, bool firstload)
		{
			this.player = player;
			this.firstload = firstload;
		}
	}
}
