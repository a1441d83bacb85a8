/*
 * An event object that carries the updated new-message count to listeners.
 */
namespace Assets._Scripts.Server.Events
{
    internal class NewMessageCountChanged
    {
        public int count;

        public NewMessageCountChanged(int count)
        {
            this.count = count;
        }
    }
}
