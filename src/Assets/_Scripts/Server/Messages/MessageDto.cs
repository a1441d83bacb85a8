using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Server.Messages
{
    public class MessageDto
    {
        public long Messageid { get; set; }
        public long Fromuserid { get; set; }
        public string Fromusername { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public bool Global { get; set; }
        public bool Readed { get; set; }
        public bool Isgift { get; set; }
        public MESSAGE_GIFT_TYPE Gifttype { get; set; }
        public int Giftamount { get; set; }
        public bool Claimed { get; set; }
        public long Sendtime { get; set; }
    }
}
