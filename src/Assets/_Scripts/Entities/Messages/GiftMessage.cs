using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Server.Messages;

namespace Assets._Scripts.Entities.Messages
{
    public class GiftMessage : Message
    {
        private MESSAGE_GIFT_TYPE gifttype;
        private int giftamount;
        private bool claimed;

        public GiftMessage(MessageDto dto) : base(dto)
        {
            gifttype = dto.Gifttype;
            giftamount = dto.Giftamount;
            claimed = dto.Claimed;
        }

        public MESSAGE_GIFT_TYPE Gifttype { get => gifttype; set => gifttype = value; }

        public int Giftamount { get => giftamount; set => giftamount = value; }

        public bool Claimed { get => claimed; set => claimed = value; }
    }
}
