/*
 * Holds one CHEST_TYPE value, given to the single constructor.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.ChestOpening {

    class PlayChestOpenSound {
        public CHEST_TYPE type;

        public PlayChestOpenSound(CHEST_TYPE type) {
            this.type = type;
        }
    }
}
