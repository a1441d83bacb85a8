/*
 * Carries a friend code string taken as given by the only constructor.
 */
namespace Assets._Scripts.Events.PopUp {
    class ShowAddFriendsPanel {
        public string friendcode = string.Empty;

        public ShowAddFriendsPanel(string friendcode) {
            this.friendcode = friendcode;
        }
    }
}
