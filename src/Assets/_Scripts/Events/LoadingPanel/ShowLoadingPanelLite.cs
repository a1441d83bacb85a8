/*
 * An internal class with no members, meaningful only by type.
 */
namespace Assets._Scripts.Events.LoadingPanel {
    class ShowLoadingPanelLite {
    }
}
