/*
 * Asks the server for its maintenance state through BaseMaintenanceService, using the path
 * "maintenance" without the "v1/" prefix the other services use.
 */
using System;
using Assets._Scripts.Server.Models.Basic;
using Assets._Scripts.Server.Models.Utils;

namespace Assets._Scripts.Server.Services
{
    class MaintenanceService : BaseMaintenanceService
    {
        public void CheckForMaintenance(Action<MaintenanceDto, PageDto<MaintenanceDto>> success,
            Action<Exception> error)
        {
            Call<MaintenanceDto, MaintenanceDto>(RequestType.Get, "maintenance", null, success, error);
        }
    }
}
