/*
 * Holds a single log string set by the constructor.
 */
namespace Assets._Scripts.Events.Log {
    class ShowLog {
        public string log;

        public ShowLog(string log) {
            this.log = log;
        }
    }
}
