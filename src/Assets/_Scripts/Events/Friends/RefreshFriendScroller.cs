/*
 * Declares an empty internal class with no state or behavior.
 */
namespace Assets._Scripts.Events.Friends {
    internal class RefreshFriendScroller {
    }
}
