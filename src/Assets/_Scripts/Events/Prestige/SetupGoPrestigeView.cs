/*
 * Carries the Player given to the constructor.
 */
using Assets._Scripts.Entities.User;

namespace Assets._Scripts.Events.Prestige {
    class SetupGoPrestigeView {
        public Player player;

        public SetupGoPrestigeView(Player player) {
            this.player = player;
        }
    }
}
