/*
 * Stores one MESSAGE_VISIBILITY value in newfilter, supplied by the sole constructor.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.Messages {
    class ChangeMessageFilter {
        public MESSAGE_VISIBILITY newfilter;

        public ChangeMessageFilter(MESSAGE_VISIBILITY newfilter) {
            this.newfilter = newfilter;
        }
    }
}
