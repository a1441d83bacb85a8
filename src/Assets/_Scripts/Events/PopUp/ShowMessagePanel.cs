/*
 * Explicitly internal class with no members.
 */
namespace Assets._Scripts.Events.PopUp {
    internal class ShowMessagePanel {
    }
}
