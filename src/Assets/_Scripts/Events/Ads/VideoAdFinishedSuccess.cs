/*
 * Declares an empty internal class whose sole information is its type.
 */
namespace Assets._Scripts.Events.Ads {
    class VideoAdFinishedSuccess {
    }
}
