/*
 * Holds a friend id string passed to the constructor.
 */
namespace Assets._Scripts.Events.Friends {
    class ServerAddFriend {
        public string friendid;

        public ServerAddFriend(string friendid) {
            this.friendid = friendid;
        }
    }
}
