/*
 * Internal holder for one text string supplied at construction.
 */
namespace Assets._Scripts.Events.Fabric {
    internal class SimpleFabricEvent {
        public string text;

        public SimpleFabricEvent(string text) {
            this.text = text;
        }
    }
}
