/*
 * Carries a DECK_SORT_TYPE in _sorttype; the only constructor requires one.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.Cards {
    public class SortDeck {
        public DECK_SORT_TYPE _sorttype;

        public SortDeck(DECK_SORT_TYPE sorttype) {
            _sorttype = sorttype;
        }
    }
}
