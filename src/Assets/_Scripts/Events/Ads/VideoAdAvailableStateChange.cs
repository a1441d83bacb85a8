/*
 * Carries one bool, newstate, set by the only constructor, so no parameterless form exists.
 */
namespace Assets._Scripts.Events.Ads {
    public class VideoAdAvailableStateChange
    {

        public bool newstate;

        public VideoAdAvailableStateChange(bool newstate) {
            this.newstate = newstate;
        }

    }
}
