/*
 * Event payload with one flag, isOtherQuestReady, set by the constructor.
 */
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	public class PlayerChangedQuest
	{
		public bool isOtherQuestReady;

		public PlayerChangedQuest(bool isOtherQuestReady)
		{
			this.isOtherQuestReady = isOtherQuestReady;
		}
	}
}
