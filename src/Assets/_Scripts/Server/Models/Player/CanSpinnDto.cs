using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Player
{
    public class CanSpinnDto : BaseDto
    {
        public bool Canspin { get; set; }
    }
}
