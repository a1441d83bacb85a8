/*
 * Keeps a friend code string exactly as passed; no null or format checks happen here.
 */
namespace Assets._Scripts.Events.Friends {
    internal class AddFriendFromDeepLink {
        public string friendcode;

        public AddFriendFromDeepLink(string friendcode) {
            this.friendcode = friendcode;
        }
    }
}
