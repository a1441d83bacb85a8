/*
 * Event payload with a Player and a _firstload flag; ArenaOverViewController reloads its list when
 * it arrives.
 */
using Assets._Scripts.Entities.User;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	public class PlayerLoaded
	{
		public Player _player;
		public bool _firstload;

		public PlayerLoaded(Player player, bool firstload)
		{
			_player = player;
			_firstload = firstload;
		}
	}
}
