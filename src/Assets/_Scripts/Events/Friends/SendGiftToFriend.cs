/*
 * Internal holder for one FriendDto, assigned by the constructor.
 */
using Assets._Scripts.Server.Models.Friends;

namespace Assets._Scripts.Events.Friends {
    internal class SendGiftToFriend {
        public FriendDto friend;

        public SendGiftToFriend(FriendDto friend) {
            this.friend = friend;
        }
    }
}
