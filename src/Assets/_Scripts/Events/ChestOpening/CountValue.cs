/*
 * Carries a single VALUE_TYPE value set by the constructor.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.ChestOpening {
    class CountValue {
        public VALUE_TYPE type;

        public CountValue(VALUE_TYPE type) {
            this.type = type;
        }
    }
}
