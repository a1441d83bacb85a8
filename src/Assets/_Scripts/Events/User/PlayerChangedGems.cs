/*
 * Event payload carrying one Player reference in _player, set by the constructor.
 */
using Assets._Scripts.Entities.User;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	internal class PlayerChangedGems
	{
		public Player _player;

		public PlayerChangedGems(Player player)
		{
			_player = player;
		}
	}
}
