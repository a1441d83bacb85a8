using System.Collections.Generic;
using Assets._Scripts.Server.Messages;
using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Messages
{
    public class MessagesDto : BaseDto
    {
        public List<MessageDto> messages { get; set; }
    }
}
