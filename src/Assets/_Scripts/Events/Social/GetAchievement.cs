/*
 * Holds an Achievement passed to the constructor in a public field.
 */
using Assets._Scripts.Entities.Social;

namespace Assets._Scripts.Events.Social {
	public class GetAchievement {

		public Achievement achievement;

		public GetAchievement( Achievement achievement )
		{
			this.achievement = achievement;
		}

	}

}
