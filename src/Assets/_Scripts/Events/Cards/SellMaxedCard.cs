/*
 * Holds one PlayCard in the public playcard field, set at construction.
 */
using Assets._Scripts.Entities.Cards;

namespace Assets._Scripts.Events.Cards {
    class SellMaxedCard {
        public PlayCard playcard;

        public SellMaxedCard(PlayCard playcard) {
            this.playcard = playcard;
        }
    }
}
