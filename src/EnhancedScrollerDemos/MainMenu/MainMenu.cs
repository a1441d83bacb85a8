using UnityEngine;
using UnityEngine.SceneManagement;

namespace EnhancedScrollerDemos.MainMenu
{
    /// <summary>
    /// This class is used by the main menu to
    /// navigate to the various demos that explain
    /// the usages for EnhancedScroller.
    /// 
    /// If you going to use the MainMenu as a base
    /// for your scene, you MUST add your scenes to 
    /// the list of available scenes in the Build
    /// menu.
    /// </summary>
    public class MainMenu : MonoBehaviour
    {
        /// <summary>
        /// Invoked by the UI upon clicking a scene button,
        /// navigates to a new scene.
        /// </summary>
        /// <param name="sceneName">Name of the scene.</param>
        public void SceneButton_OnClick(string sceneName)
        {
            SceneManager.LoadScene(sceneName);
        }
    }
}
