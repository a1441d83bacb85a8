/*
 * Holds one MAIN_MENU_TYPE value in the public type field.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.Menu {
    class SelectMenu {
        public MAIN_MENU_TYPE type;

        public SelectMenu(MAIN_MENU_TYPE type) {
            this.type = type;
        }
    }
}
