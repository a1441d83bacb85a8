using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Friends
{
    public class SendGiftResponseDto : BaseDto
    {
        public bool Success { get; set; }
        public int Response { get; set; }
    }
}
