/*
 * Explicitly internal, memberless class, identified by its type alone.
 */
namespace Assets._Scripts.Events.Cards {
    internal class UpdateDeckCards {
    }
}
