/*
 * Event payload carrying a League in the field _arena, set by the constructor.
 */
using Assets._Scripts.Entities.Arena;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	internal class PlayerEnterNewArena
	{
		public League _arena;

		public PlayerEnterNewArena(League arena)
		{
			_arena = arena;
		}
	}
}
