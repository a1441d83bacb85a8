/*
 * An internal class without members; its type is its only content.
 */
namespace Assets._Scripts.Events.ChestField {
    class ChestFieldSwiped {
    }
}
