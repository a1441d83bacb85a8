/*
 * Event payload carrying a League in the field _arena.
 */
using Assets._Scripts.Entities.Arena;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	public class PlayerLeaveArena
	{
		public League _arena;

		public PlayerLeaveArena(League arena)
		{
			_arena = arena;
		}
	}
}
