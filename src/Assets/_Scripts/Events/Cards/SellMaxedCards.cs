/*
 * Declares an empty internal class with no fields or methods at all.
 */
namespace Assets._Scripts.Events.Cards {
    class SellMaxedCards {
    }
}
