/*
 * Holds a Message in a public field assigned at construction.
 */
using Assets._Scripts.Entities.Messages;

namespace Assets._Scripts.Events.Messages {
    class SetMessageToReaded {
        public Message message;

        public SetMessageToReaded(Message message) {
            this.message = message;
        }
    }
}
