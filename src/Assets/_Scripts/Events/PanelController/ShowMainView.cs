/*
 * A memberless internal class carrying no data.
 */
namespace Assets._Scripts.Events.PanelController {
    class ShowMainView {
    }
}
