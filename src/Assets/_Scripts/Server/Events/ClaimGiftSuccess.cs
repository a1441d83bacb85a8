/*
 * An event object for a successful gift claim; it pairs the claimed GiftMessage with the GiftDto
 * the constructor received.
 */
using Assets._Scripts.Entities.Messages;
using Assets._Scripts.Server.Models.Messages;

namespace Assets._Scripts.Server.Events
{
    internal class ClaimGiftSuccess
    {
        public GiftMessage message;
        public GiftDto gift;

        public ClaimGiftSuccess(GiftMessage message, GiftDto gift)
        {
            this.message = message;
            this.gift = gift;
        }
    }
}
