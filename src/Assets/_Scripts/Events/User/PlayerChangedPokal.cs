/*
 * Event payload carrying one Player reference in _player, set by the constructor.
 */
using Assets._Scripts.Entities.User;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	internal class PlayerChangedPokal
	{
		public Player _player;

		public PlayerChangedPokal(Player player)
		{
			_player = player;
		}
	}
}
