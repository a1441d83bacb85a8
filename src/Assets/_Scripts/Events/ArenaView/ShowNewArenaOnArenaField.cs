/*
 * Internal holder for a League, stored by the constructor in _arena.
 */
using Assets._Scripts.Entities.Arena;

namespace Assets._Scripts.Events.ArenaView {
    class ShowNewArenaOnArenaField {
        public League _arena;

        public ShowNewArenaOnArenaField(League arena) {
            _arena = arena;
        }
    }
}
