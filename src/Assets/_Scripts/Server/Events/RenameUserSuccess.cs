/*
 * An event object for a successful rename; it carries the new user name string.
 */
namespace Assets._Scripts.Server.Events
{
    internal class RenameUserSuccess
    {
        public string newusername;
        public RenameUserSuccess(string newusername)
        {
            this.newusername = newusername;
        }
    }
}
