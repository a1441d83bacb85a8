/*
 * Keeps the League passed at construction in the public _arena field.
 */
using Assets._Scripts.Entities.Arena;

namespace Assets._Scripts.Events.ArenaView {
    public class PlayArenaSound {
        public League _arena;

        public PlayArenaSound(League arena) {
            _arena = arena;
        }
    }
}
