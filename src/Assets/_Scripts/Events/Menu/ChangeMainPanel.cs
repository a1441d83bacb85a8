/*
 * Stores the requested MAIN_MENU_TYPE in _paneltype through its only constructor.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.Menu {
    class ChangeMainPanel {
        public MAIN_MENU_TYPE _paneltype;

        public ChangeMainPanel(MAIN_MENU_TYPE paneltype) {
            _paneltype = paneltype;
        }
    }
}
