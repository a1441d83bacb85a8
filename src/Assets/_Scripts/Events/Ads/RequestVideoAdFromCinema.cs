/*
 * Carries the CinemaQuest given to the constructor in a public field that callers may reassign.
 */
using Assets._Scripts.Entities.Cinema;

namespace Assets._Scripts.Events.Ads
{
    class RequestVideoAdFromCinema
    {
        public CinemaQuest quest;

        public RequestVideoAdFromCinema(CinemaQuest quest) {
            this.quest = quest;
        }

    }
}
