/*
 * Event payload carrying one Player reference, which the constructor stores in player.
 */
using Assets._Scripts.Entities.User;
using uFrame.Kernel;

namespace Assets._Scripts.Events.User
{
    internal class PreLoadPlayer
    {
        public Player player;

        public PreLoadPlayer(Player player)
        {
            this.player = player;
        }
    }
}
