/*
 * Holds a Message reference passed to the single constructor.
 */
using Assets._Scripts.Entities.Messages;

namespace Assets._Scripts.Events.Messages {
    class DeleteMessageFromServer {
        public Message message;

        public DeleteMessageFromServer(Message message) {
            this.message = message;
        }
    }
}
