/*
 * Empty internal class with no fields or methods.
 */
namespace Assets._Scripts.Events.Online {
    class UseDailyFreeSpinner {
    }
}
