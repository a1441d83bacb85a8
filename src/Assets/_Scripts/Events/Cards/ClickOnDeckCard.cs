/*
 * Carries the DeckCardView handed to its constructor in the public _view field.
 */
using Assets._Scripts.UI.Cards;

namespace Assets._Scripts.Events.Cards {
    public class ClickOnDeckCard {
        public DeckCardView _view;

        public ClickOnDeckCard(DeckCardView view) {
            _view = view;
        }
    }
}
