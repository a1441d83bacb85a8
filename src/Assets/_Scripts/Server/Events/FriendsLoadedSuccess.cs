/*
 * An event object that hands the loaded list of FriendDto entries to listeners; the list is stored
 * as passed, not copied.
 */
using System.Collections.Generic;
using Assets._Scripts.Server.Models.Friends;

namespace Assets._Scripts.Server.Events
{
    internal class FriendsLoadedSuccess
    {
        public List<FriendDto> friends;

        public FriendsLoadedSuccess(List<FriendDto> friends)
        {
            this.friends = friends;
        }
    }
}
