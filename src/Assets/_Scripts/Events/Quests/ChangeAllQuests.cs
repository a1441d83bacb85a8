/*
 * Memberless internal class with no state.
 */
namespace Assets._Scripts.Events.Quests {
    class ChangeAllQuests {
    }
}
