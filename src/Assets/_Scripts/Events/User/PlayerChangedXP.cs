/*
 * Event payload carrying one Player reference in _player.
 */
using Assets._Scripts.Entities.User;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	internal class PlayerChangedXP
	{
		public Player _player;

		public PlayerChangedXP(Player player)
		{
			_player = player;
		}
	}
}
