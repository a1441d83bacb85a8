/*
 * An event object for a failed message deletion; it holds the Message entity, not a MessageDto.
 */
using Assets._Scripts.Entities.Messages;
using Assets._Scripts.Entities.Tournaments;

namespace Assets._Scripts.Server.Events
{
    internal class MessageDeleteFailed
    {
        public Message message;

        public MessageDeleteFailed(Message message)
        {
            this.message = message;
        }
    }
}
