/*
 * Holds a requested new name string, stored as given.
 */
namespace Assets._Scripts.Events.Friends {
    class CheckRenameUser {
        public string newname;

        public CheckRenameUser(string newname) {
            this.newname = newname;
        }
    }
}
