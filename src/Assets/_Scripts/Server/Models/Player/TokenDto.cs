using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Player
{
    public class TokenDto : BaseDto
    {
        public long Playerid { get; set; }
    }
}
