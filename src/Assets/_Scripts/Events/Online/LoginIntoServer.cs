/*
 * Carries the Player passed to the constructor in a public field.
 */
using Assets._Scripts.Entities.User;

namespace Assets._Scripts.Events.Online {
    public class LoginIntoServer
    {
        public Player player;

        public LoginIntoServer(Player player) {
            this.player = player;
        }
    }
}
