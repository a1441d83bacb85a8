/*
 * Records a CHEST_OPENING_CHEST_STATE transition as a pair of public fields, old_state and
 * new_state.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.ChestOpening {
    public class ChestViewStateChanged
    {
        public CHEST_OPENING_CHEST_STATE old_state;
        public CHEST_OPENING_CHEST_STATE new_state;

        /// <summary>
        /// Both parameters share one enum type, so passing them in swapped order still compiles;
        /// old state comes first, new state second.
        /// </summary>
        public ChestViewStateChanged(CHEST_OPENING_CHEST_STATE old_state, CHEST_OPENING_CHEST_STATE new_state) {
            this.old_state = old_state;
            this.new_state = new_state;
        }

    }
}
