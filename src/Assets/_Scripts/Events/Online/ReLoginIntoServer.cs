/*
 * Internal holder for one Player, assigned by the constructor.
 */
using Assets._Scripts.Entities.User;

namespace Assets._Scripts.Events.Online {
    class ReLoginIntoServer {
        public Player player;

        public ReLoginIntoServer(Player player) {
            this.player = player;
        }
    }
}
