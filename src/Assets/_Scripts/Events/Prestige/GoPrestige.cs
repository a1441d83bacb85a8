/*
 * An empty internal class carrying nothing beyond its type.
 */
namespace Assets._Scripts.Events.Prestige {
    class GoPrestige {
    }
}
