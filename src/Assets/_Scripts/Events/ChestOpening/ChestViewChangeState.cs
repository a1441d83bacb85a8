/*
 * Carries one target CHEST_OPENING_CHEST_STATE in new_state; unlike ChestViewStateChanged it
 * records no previous state.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.ChestOpening {
    class ChestViewChangeState {
        public CHEST_OPENING_CHEST_STATE new_state;

        public ChestViewChangeState(CHEST_OPENING_CHEST_STATE new_state) {
            this.new_state = new_state;
        }

    }
}
