using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Messages
{
    public class ClaimGiftDto : BaseDto
    {
        public long Userid { get; set; }
        public long Fromuserid { get; set; }
        public long Messageid { get; set; }

        public ClaimGiftDto(long userid, long fromuserid, long messageid)
        {
            Userid = userid;
            Fromuserid = fromuserid;
            Messageid = messageid;
        }
    }
}
