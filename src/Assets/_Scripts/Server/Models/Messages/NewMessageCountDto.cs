using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Messages
{
    public class NewMessageCountDto : BaseDto
    {
        public int Count { get; set; }
    }
}
