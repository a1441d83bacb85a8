/*
 * An event object for a failed gift claim; it holds the GiftMessage passed to the constructor.
 */
using Assets._Scripts.Entities.Messages;
using Assets._Scripts.Server.Models.Messages;

namespace Assets._Scripts.Server.Events
{
    internal class ClaimGiftFailed
    {
        public GiftMessage message;

        public ClaimGiftFailed(GiftMessage message)
        {
            this.message = message;

        }
    }
}
