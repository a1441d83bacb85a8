/*
 * Wraps a List of Message, keeping the caller's own list object rather than a copy.
 */
using System.Collections.Generic;

using Assets._Scripts.Entities.Messages;

namespace Assets._Scripts.Events.Messages {
    class MessagesChanged {
        public List<Message> messages;

        public MessagesChanged(List<Message> messages) {
            this.messages = messages;
        }
    }
}
