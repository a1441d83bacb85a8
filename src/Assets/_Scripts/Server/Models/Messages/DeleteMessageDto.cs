using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Messages
{
    public class DeleteMessageDto : BaseDto
    {
        public long Userid { get; set; }
        public long Messageid { get; set; }

        public DeleteMessageDto(long userid, long messageid)
        {
            Userid = userid;
            Messageid = messageid;
        }
    }
}
