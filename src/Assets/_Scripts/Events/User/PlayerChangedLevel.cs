/*
 * Event payload carrying one Player reference in _player, set by the constructor.
 */
using Assets._Scripts.Entities.User;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	internal class PlayerChangedLevel
	{
		public Player _player;

		public PlayerChangedLevel(Player player)
		{
			_player = player;
		}
	}
}
