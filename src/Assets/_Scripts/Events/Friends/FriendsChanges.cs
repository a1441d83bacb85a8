/*
 * Wraps a List of FriendDto; the constructor keeps that same list object, so later edits to it are
 * visible through the friends field.
 */
using System.Collections.Generic;

using Assets._Scripts.Server.Models.Friends;

namespace Assets._Scripts.Events.Friends {
    internal class FriendsChanges {
        public List<FriendDto> friends;

        public FriendsChanges(List<FriendDto> friends) {
            this.friends = friends;
        }
    }
}
