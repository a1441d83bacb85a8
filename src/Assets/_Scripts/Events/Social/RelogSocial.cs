/*
 * Declares a class with an empty public constructor and no state.
 */
namespace Assets._Scripts.Events.Social {
    class RelogSocial {

        public RelogSocial() {
        }
    }
}
