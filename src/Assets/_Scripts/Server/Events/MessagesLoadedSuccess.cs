/*
 * An event object that hands the loaded list of MessageDto entries to listeners; the list is
 * stored as passed.
 */
using System.Collections.Generic;
using Assets._Scripts.Server.Messages;

namespace Assets._Scripts.Server.Events
{
    internal class MessagesLoadedSuccess
    {
        public List<MessageDto> messages;

        public MessagesLoadedSuccess(List<MessageDto> messages)
        {
            this.messages = messages;
        }
    }
}
