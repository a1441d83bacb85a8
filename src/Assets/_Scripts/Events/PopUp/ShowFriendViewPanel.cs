/*
 * Holds one FriendDto, set through the single constructor.
 */
using Assets._Scripts.Server.Models.Friends;

namespace Assets._Scripts.Events.PopUp {
    class ShowFriendViewPanel {
        public FriendDto friend;

        public ShowFriendViewPanel(FriendDto friend) {
            this.friend = friend;
        }
    }
}
