/*
 * An event object for a successful message deletion; it holds the deleted Message entity from the
 * constructor.
 */
using Assets._Scripts.Entities.Messages;
using Assets._Scripts.Entities.Tournaments;

namespace Assets._Scripts.Server.Events
{
    internal class MessageDeletedSuccess
    {
        public Message message;

        public MessageDeletedSuccess(Message message)
        {
            this.message = message;
        }
    }
}
