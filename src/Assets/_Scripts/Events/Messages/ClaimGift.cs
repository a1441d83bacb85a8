/*
 * Holds the GiftMessage given to the constructor.
 */
using Assets._Scripts.Entities.Messages;

namespace Assets._Scripts.Events.Messages {
    class ClaimGift {
        public GiftMessage message;

        public ClaimGift(GiftMessage message) {
            this.message = message;
        }
    }
}
