/*
 * Holds the CinemaQuest passed to the constructor in a public quest field.
 */
using Assets._Scripts.Entities.Cinema;

namespace Assets._Scripts.Events.Cinema
{
    public class GetCinemaQuestReward
    {
        public CinemaQuest quest;

        public GetCinemaQuestReward(CinemaQuest quest) {
            this.quest = quest;
        }
    }
}
