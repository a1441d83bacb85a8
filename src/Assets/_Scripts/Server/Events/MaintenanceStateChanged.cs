/*
 * An event object that broadcasts the new maintenance state as a single isMaintenance flag.
 */
namespace Assets._Scripts.Server.Events
{
    internal class MaintenanceStateChanged
    {
        public bool isMaintenance;

        public MaintenanceStateChanged(bool isMaintenance)
        {
            this.isMaintenance = isMaintenance;
        }
    }
}
