/*
 * Declares a class with no members; an instance carries only its type.
 */
namespace Assets._Scripts.Events.Achievements
{
    class APlayerLevelUp
    {
    }
}
