/*
 * Describes a chest to open either by CHEST_TYPE or by a Chest object, with flags for a free
 * opening and for showing a preview panel.
 */
using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.ChestOpening {
    public class OpenChest
    {
        public CHEST_TYPE type;
        public Chest chest;
        public bool isFree;
        public bool showpreviewpanel = true;

        /// <summary>
        /// Fills type only, leaving chest null.
        /// </summary>
        public OpenChest(CHEST_TYPE type, bool isFree = false, bool showpreviewpanel = true) {
            this.type = type;
            this.isFree = isFree;
            this.showpreviewpanel = showpreviewpanel;
        }

        /// <summary>
        /// Fills chest only; type keeps its enum default value.
        /// </summary>
        public OpenChest(Chest chest, bool isFree = false, bool showpreviewpanel = true) {
            this.chest = chest;
            this.isFree = isFree;
            this.showpreviewpanel = showpreviewpanel;
        }
    }
}
