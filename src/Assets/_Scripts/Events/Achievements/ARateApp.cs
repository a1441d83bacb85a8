/*
 * Defines a memberless internal class, so an instance conveys nothing beyond its type.
 */
namespace Assets._Scripts.Events.Achievements {
    class ARateApp {
    }
}
