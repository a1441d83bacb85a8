/*
 * Holds a direction flag named right, supplied through the single constructor.
 */
namespace Assets._Scripts.Events.ChestField {
    class ChestFieldSwipe {
        public bool right;
        public ChestFieldSwipe(bool right) {
            this.right = right;
        }

    }
}
