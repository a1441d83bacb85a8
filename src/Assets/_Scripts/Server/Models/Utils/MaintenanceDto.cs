using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Utils
{
    public class MaintenanceDto : BaseDto
    {
        public bool isMaintenance { get; set; }
    }
}
