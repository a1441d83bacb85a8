using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Utils
{
    public class ServerTimeDto : BaseDto
    {
        public long Servertime { get; set; }
    }
}
