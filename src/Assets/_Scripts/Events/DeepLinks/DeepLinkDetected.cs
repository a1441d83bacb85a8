/*
 * Carries one DeepLink object given at construction in the deeplink field.
 */
using Assets._Scripts.Entities;

namespace Assets._Scripts.Events.DeepLinks {
    class DeepLinkDetected {
        public DeepLink deeplink;

        public DeepLinkDetected(DeepLink deeplink) {
            this.deeplink = deeplink;
        }
    }
}
