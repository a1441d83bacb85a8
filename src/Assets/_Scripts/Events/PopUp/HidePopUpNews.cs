/*
 * Declares an empty internal class known only by its type.
 */
namespace Assets._Scripts.Events.PopUp {
    class HidePopUpNews {
    }
}
