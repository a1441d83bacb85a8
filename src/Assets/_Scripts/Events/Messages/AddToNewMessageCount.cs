/*
 * Carries an int count; the constructor accepts any value, including zero or negatives.
 */
namespace Assets._Scripts.Events.Messages {
    class AddToNewMessageCount {
        public int count;

        public AddToNewMessageCount(int count) {
            this.count = count;
        }
    }
}
