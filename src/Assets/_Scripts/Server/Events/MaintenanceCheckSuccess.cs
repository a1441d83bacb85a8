/*
 * An event object that reports a maintenance check as two flags, isMaintenance and isrelog, both
 * set by the constructor.
 */
namespace Assets._Scripts.Server.Events
{
    internal class MaintenanceCheckSuccess
    {

        public bool isMaintenance;
        public bool isrelog;

        public MaintenanceCheckSuccess(bool isMaintenance, bool isrelog)
        {
            this.isrelog = isrelog;
            this.isMaintenance = isMaintenance;
        }
    }
}
