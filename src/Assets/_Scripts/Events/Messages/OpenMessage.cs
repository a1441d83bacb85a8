/*
 * Carries one Message set by the constructor.
 */
using Assets._Scripts.Entities.Messages;

namespace Assets._Scripts.Events.Messages {
    class OpenMessage {
        public Message message;

        public OpenMessage(Message message) {
            this.message = message;
        }
    }
}
