/*
 * Carries one text string given at construction.
 */
namespace Assets._Scripts.Events.LoadingPanel {
    class SetLoadingPanelText {
        public string text;

        public SetLoadingPanelText(string text) {
            this.text = text;
        }
    }
}
