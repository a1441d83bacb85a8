/*
 * A marker event with no fields; its type alone signals a failed server login.
 */
namespace Assets._Scripts.Server.Events
{
    internal class ServerLoginFailed
    {
    }
}
