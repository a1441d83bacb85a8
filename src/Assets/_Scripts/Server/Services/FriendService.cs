/*
 * Sends friend requests to the server. Loading the list is a GET keyed by user id, while adding,
 * deleting and gifting POST their DTO as the body. Every call here passes an extra false argument
 * to Call that the other services leave out.
 */
using Assets._Scripts.Server.Models.Basic;
using Assets._Scripts.Server.Models.Friends;
using System;

namespace Assets._Scripts.Server.Services
{
    public class FriendService : BaseService
    {
        /// <summary>
        /// Returns a new FriendService on every access rather than a shared one.
        /// </summary>
        public static FriendService Instance { get { return new FriendService(); } }
        public void LoadFriends(long userid, Action<FriendsDto, PageDto<FriendsDto>> success, Action<Exception> error)
        {
            Call<FriendsDto, FriendsDto>(RequestType.Get, "v1/Friend/myfriends/" + userid, null, success, error , false);
        }

        public void addFriend(AddFriendDto addfrienddto, Action<AddFriendResponseDto, PageDto<AddFriendResponseDto>> success, Action<Exception> error)
        {
            // Call's type arguments are inferred here from the DTO and the callback. LoadFriends
            // must name them because a null body gives nothing to infer from.
            Call(RequestType.Post, "v1/Friend/addfriend", addfrienddto, success, error , false);
        }

        public void deleteFriend(DeleteFriendDto deletefrienddto, Action<EmptyDto, PageDto<EmptyDto>> success, Action<Exception> error)
        {
            Call(RequestType.Post, "v1/Friend/deletefriend", deletefrienddto, success, error , false);
        }
        public void sendGift(FriendGiftDto giftdto, Action<SendGiftResponseDto, PageDto<SendGiftResponseDto>> success, Action<Exception> error)
        {
            Call(RequestType.Post, "v1/Friend/sendgift", giftdto, success, error , false);
        }
    }
}
