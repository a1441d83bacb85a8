/*
 * Carries one Quest in a public field set at construction.
 */
using Assets._Scripts.Entities.Quests;

namespace Assets._Scripts.Events.Quests {
    public class GetQuestReward {
        public Quest quest;

        public GetQuestReward(Quest quest) {
            this.quest = quest;
        }
    }
}
