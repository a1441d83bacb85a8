/*
 * Event payload holding two CinemaQuest values, oldquest and newquest, assigned in that order by
 * the constructor.
 */
using Assets._Scripts.Entities.Cinema;
using UnityEngine;

namespace Assets._Scripts.Events.User
{
	public class PlayerFinishCinemaQuest
	{
		public CinemaQuest oldquest,newquest;

		public PlayerFinishCinemaQuest(CinemaQuest oldquest, CinemaQuest newquest)
		{
			this.oldquest = oldquest;
			this.newquest = newquest;
		}
	}
}
