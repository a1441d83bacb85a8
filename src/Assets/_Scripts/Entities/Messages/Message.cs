using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Server.Messages;

namespace Assets._Scripts.Entities.Messages
{
    public class Message
    {
        private long messageid;
        private long fromuserid;
        private string fromusername;
        private string title;
        private string text;
        private MESSAGE_VISIBILITY visibility;
        private bool readed;
        private long sendtime;

        public Message(MessageDto dto)
        {
            messageid = dto.Messageid;
            fromuserid = dto.Fromuserid;
            fromusername = dto.Fromusername;
            title = dto.Title;
            text = dto.Text;
            visibility = dto.Global ? MESSAGE_VISIBILITY.GLOBAL : MESSAGE_VISIBILITY.PRIVATE;
            readed = dto.Readed;
            sendtime = dto.Sendtime;
        }

        public static Message fromDto(MessageDto dto)
        {
            if (dto.Isgift)
            {
                return new GiftMessage(dto);
            }
            return new Message(dto);
        }

        public long Messageid { get => messageid; set => messageid = value; }

        public long Fromuserid { get => fromuserid; set => fromuserid = value; }

        public string Fromusername { get => fromusername; set => fromusername = value; }

        public string Title { get => title; set => title = value; }

        public string Text { get => text; set => text = value; }

        public MESSAGE_VISIBILITY Visibility { get => visibility; set => visibility = value; }

        public bool Readed { get => readed; set => readed = value; }

        public long Sendtime { get => sendtime; set => sendtime = value; }

        public bool isVisible(MESSAGE_VISIBILITY filter)
        {
            return filter == MESSAGE_VISIBILITY.ALL || filter == Visibility;
        }
    }
}
