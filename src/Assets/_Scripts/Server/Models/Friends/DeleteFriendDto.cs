using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Friends
{
    public class DeleteFriendDto : BaseDto
    {
        public long Userid { get; set; }
        public long Friendid { get; set; }

        public DeleteFriendDto(FriendDto friend, long userid)
        {
            Userid = userid;
            Friendid = friend.Playerid;
        }
    }
}
