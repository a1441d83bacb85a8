/*
 * Carries one Message in a public field set at construction.
 */
using Assets._Scripts.Entities.Messages;

namespace Assets._Scripts.Events.Messages {
    class DeleteMessage {
        public Message message;

        public DeleteMessage(Message message) {
            this.message = message;
        }
    }
}
