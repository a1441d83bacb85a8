/*
 * Declares an empty internal class with no data.
 */
namespace Assets._Scripts.Events.Quests {
    class QuestIsReady {
    }
}
