using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Friends
{
    public class AddFriendDto : BaseDto
    {
        public long Userid { get; set; }
        public long Friendid { get; set; }

        public AddFriendDto(long userid, long friendid)
        {
            Userid = userid;
            Friendid = friendid;
        }
    }
}
