/*
 * Holds one Chest reference given at construction in a public field.
 */
using Assets._Scripts.Entities.Chests;

namespace Assets._Scripts.Events.PopUp {
    class ShowTournementPreviewPanel {
        public Chest chest;

        public ShowTournementPreviewPanel(Chest chest) {
            this.chest = chest;
        }
    }
}
