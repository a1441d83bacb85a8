/*
 * Carries one FriendDto in a public field, set by the only constructor.
 */
using Assets._Scripts.Server.Models.Friends;

namespace Assets._Scripts.Events.Friends {
    public class DeleteFriend {
        public FriendDto friend;

        public DeleteFriend(FriendDto friend) {
            this.friend = friend;
        }
    }
}
