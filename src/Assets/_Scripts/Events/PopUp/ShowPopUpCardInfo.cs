/*
 * Carries a PlayCard in the public card field.
 */
using Assets._Scripts.Entities.Cards;

namespace Assets._Scripts.Events.PopUp {
    public class ShowPopUpCardInfo {
        public PlayCard card;

        public ShowPopUpCardInfo(PlayCard card) {
            this.card = card;
        }
    }
}
