/*
 * An event object for a successful server login; it carries the user id as a long.
 */
namespace Assets._Scripts.Server.Events
{
    internal class ServerLoginSuccess
    {
        public long userid;

        public ServerLoginSuccess(long userid)
        {
            this.userid = userid;
        }
    }
}
