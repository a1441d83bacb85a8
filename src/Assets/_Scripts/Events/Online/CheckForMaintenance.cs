/*
 * Holds one flag, isrelog, set at construction.
 */
namespace Assets._Scripts.Events.Online {
    class CheckForMaintenance {
        public bool isrelog;

        public CheckForMaintenance(bool isrelog) {
            this.isrelog = isrelog;
        }
    }
}
