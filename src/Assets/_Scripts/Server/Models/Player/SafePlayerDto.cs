using System;
using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Player
{
    public class SafePlayerDto : BaseDto
    {
        public PlayerDto Player { get; set; }
        public long Servertime { get; set; }

        public SafePlayerDto(PlayerDto player, long servertime)
        {
            Player = player;
            Servertime = servertime;
        }

        public override void Validate()
        {
            if (string.IsNullOrEmpty(Player.Playerid))
            {
                throw new ArgumentException("Player without id");
            }
        }
    }
}
