using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Messages
{
    public class GiftDto : BaseDto
    {
        public MESSAGE_GIFT_TYPE Type { get; set; }
        public int Amount { get; set; }
    }
}
