/*
 * Declares an empty internal class; only the type itself distinguishes its instances.
 */
namespace Assets._Scripts.Events.Achievements {
    class AShareApp {
    }
}
