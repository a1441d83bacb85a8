using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Friends
{
    public class AddFriendResponseDto : BaseDto
    {
        public bool Success { get; set; }
        public int Response { get; set; }
        public FriendDto AddedFriend { get; set; }
    }
}
