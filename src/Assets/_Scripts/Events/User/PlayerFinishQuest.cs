/*
 * Event payload holding two Quest values, oldquest and newquest, assigned in that order by the
 * constructor.
 */
using Assets._Scripts.Entities.Quests;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	internal class PlayerFinishQuest
	{
		public Quest oldquest, newquest;

		public PlayerFinishQuest(Quest oldquest, Quest newquest)
		{
			this.oldquest = oldquest;
			this.newquest = newquest;
		}
	}
}
