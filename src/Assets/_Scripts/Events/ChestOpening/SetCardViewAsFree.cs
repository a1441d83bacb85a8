/*
 * Carries a ChestOpeningCardView reference in the public view field, set at construction.
 */
using Assets._Scripts.UI.ChestOpening;

namespace Assets._Scripts.Events.ChestOpening {
    public class SetCardViewAsFree
    {
        public ChestOpeningCardView view;

        public SetCardViewAsFree(ChestOpeningCardView view) {
            this.view = view;
        }
    }
}
