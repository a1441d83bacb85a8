/*
 * Holds one CHEST_TYPE value, stored by the constructor in the public type field.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.Achievements {
    public class APlayerOpenChest
    {
        public CHEST_TYPE type;

        public APlayerOpenChest(CHEST_TYPE type) {
            this.type = type;
        }
    }
}
