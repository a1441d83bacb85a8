/*
 * A memberless internal class; creating one conveys nothing except its type.
 */
namespace Assets._Scripts.Events.ArenaView {
    class ClickOnArenaView {
    }
}
