/*
 * An event object for a failed gift send; it holds the FriendDto that was the recipient.
 */
using Assets._Scripts.Server.Models.Friends;

namespace Assets._Scripts.Server.Events
{
    internal class SendGiftFailed
    {
        public FriendDto friend;

        public SendGiftFailed(FriendDto friend)
        {
            this.friend = friend;

        }
    }
}
