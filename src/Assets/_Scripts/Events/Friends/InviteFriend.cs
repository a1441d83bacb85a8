/*
 * Memberless internal class, conveying only its type.
 */
namespace Assets._Scripts.Events.Friends {
    class InviteFriend {
    }
}
