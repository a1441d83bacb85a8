/*
 * Empty internal class carrying no data apart from its type.
 */
namespace Assets._Scripts.Events.CloseApp {
    class ExitApp {
    }
}
