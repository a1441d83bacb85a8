/*
 * Stores one CHEST_TYPE in a public field through its sole constructor.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.ChestOpening {
    class ChestOpened {
        public CHEST_TYPE type;

        public ChestOpened(CHEST_TYPE type) {
            this.type = type;
        }
    }
}
