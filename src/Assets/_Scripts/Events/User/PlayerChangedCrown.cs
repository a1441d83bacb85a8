/*
 * Event payload carrying one Player reference in _player, set by the constructor.
 */
using Assets._Scripts.Entities.User;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	internal class PlayerChangedCrown
	{
		public Player _player;

		public PlayerChangedCrown(Player player)
		{
			_player = player;
		}
	}
}
