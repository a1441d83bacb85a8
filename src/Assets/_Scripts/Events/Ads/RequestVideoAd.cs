/*
 * Wraps one VIDEOAD_PLACEMENT value that the constructor writes into the public type field.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.Ads {
    public class RequestVideoAd
    {
        public VIDEOAD_PLACEMENT type;

        public RequestVideoAd(VIDEOAD_PLACEMENT type) {
            this.type = type;
        }
    }
}
