/*
 * An event object that reports whether the spinner is available as a single boolean.
 */
namespace Assets._Scripts.Server.Events
{
    internal class SpinnerAvailableChanged
    {
        public bool available;

        public SpinnerAvailableChanged(bool available)
        {
            this.available = available;
        }
    }
}
