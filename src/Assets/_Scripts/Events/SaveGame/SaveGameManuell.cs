/*
 * An internal class with no members at all.
 */
namespace Assets._Scripts.Events.SaveGame {
    class SaveGameManuell {
    }
}
