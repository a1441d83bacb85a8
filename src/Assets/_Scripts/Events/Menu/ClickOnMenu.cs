/*
 * Carries the MenuItem passed at construction in _item.
 */
using Assets._Scripts.UI.Menu;


namespace Assets._Scripts.Events.Menu {
    class ClickOnMenu {
        public MenuItem _item;

        public ClickOnMenu(MenuItem item ) {
            _item = item;
        }


    }
}
