/*
 * Declares a memberless internal class identified only by type.
 */
namespace Assets._Scripts.Events.Messages {
    class LoadMessages {
    }
}
