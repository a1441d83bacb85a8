/*
 * Declares an empty internal class, meaningful only by type.
 */
namespace Assets._Scripts.Events.PopUp {
    class ShowPlayerVersion21PopUp {
    }
}
