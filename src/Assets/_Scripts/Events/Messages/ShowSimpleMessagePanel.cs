/*
 * Carries one Message, supplied through the only constructor.
 */
using Assets._Scripts.Entities.Messages;

namespace Assets._Scripts.Events.Messages {
    class ShowSimpleMessagePanel {
        public Message message;

        public ShowSimpleMessagePanel(Message message) {
            this.message = message;
        }
    }
}
