/*
 * Declares an empty internal class that holds no data whatsoever.
 */
namespace Assets._Scripts.Events.ChestOpening {
    class ChangeFortuneCards {
    }
}
