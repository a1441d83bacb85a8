/*
 * An event object for a successful gift send; it holds the recipient FriendDto.
 */
using Assets._Scripts.Server.Models.Friends;

namespace Assets._Scripts.Server.Events
{
    internal class SendGiftSuccess
    {
        public FriendDto friend;

        public SendGiftSuccess(FriendDto friend)
        {
            this.friend = friend;
        }
    }
}
