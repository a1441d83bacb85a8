/*
 * Holds a SOCIAL_TYPE, an alias for the type nested in SocialButton, set by the constructor.
 */
using Assets._Scripts.Entities.Social;


namespace Assets._Scripts.Events.Social {
    using SOCIAL_TYPE = SocialButton.SOCIAL_TYPE;

    class OpenSocialLink {
        public SOCIAL_TYPE type;

        public OpenSocialLink(SOCIAL_TYPE type) {
            this.type = type;
        }
    }
}
