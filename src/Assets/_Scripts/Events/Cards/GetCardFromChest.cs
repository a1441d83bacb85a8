/*
 * Holds a single Card, passed to the constructor and kept public.
 */
using Assets._Scripts.Entities.Cards;

namespace Assets._Scripts.Events.Cards {
    class GetCardFromChest {
        public Card card;

        public GetCardFromChest(Card card) {
            this.card = card;
        }
    }
}
