/*
 * Names an info message either by INFO_MESSAGE_TYPE or by free text.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.InfoMessage {
    public class ShowInfoMessage {
        public INFO_MESSAGE_TYPE message;
        public string message_string;

        /// <summary>
        /// Leaves message_string null.
        /// </summary>
        public ShowInfoMessage(INFO_MESSAGE_TYPE message) {
            this.message = message;
        }

        /// <summary>
        /// The only path that fills message_string, and it always pairs the text with the STRING
        /// type.
        /// </summary>
        public ShowInfoMessage(string message_string) {
            this.message = INFO_MESSAGE_TYPE.STRING;
            this.message_string = message_string;
        }
    }
}
