using UnityEngine;
using UnityEngine.SceneManagement;

namespace EnhancedScrollerDemos.MainMenu
{
    /// <summary>
    /// This component belongs on any GameObject
    /// that needs a delegate assigned to click
    /// which will return to the main menu.
    /// </summary>
    public class ReturnToMainMenu : MonoBehaviour
    {
        /// <summary>
        /// Handles that button clicking.
        /// </summary>
        public void ReturnToMainMenuButton_OnClick()
        {
            // Loads in single mode, unloading this demo scene; "MainMenu" must be included in the
            // build settings.
            SceneManager.LoadScene("MainMenu");
        }
    }
}
