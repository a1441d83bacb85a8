/*
 * Holds one bool result given to the constructor.
 */
namespace Assets._Scripts.Events.RateApp {
    public class RatePanelResult {
        public bool result;

        public RatePanelResult(bool result) {
            this.result = result;
        }
    }
}
