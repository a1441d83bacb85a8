// Stand-in for UnityEngine.SceneManagement: keeps the active scene's name; async loads finish over the frame loop.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active = new Scene { name = "Game" };

        static SceneManager() { FrameLoop.resetHooks += () => { active = new Scene { name = "Game" }; }; }

        public static Scene GetActiveScene() { return active; }

        public static void LoadScene(string sceneName)
        {
            active = new Scene { name = sceneName };
            Debug.Log("[scene] " + sceneName + " loaded");
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            Action tick = null;
            tick = () =>
            {
                if (op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.3f);
                else if (op.allowSceneActivation)
                {
                    FrameLoop.onFrame -= tick;
                    LoadScene(sceneName);
                    op.Complete();
                }
            };
            FrameLoop.onFrame += tick;
            return op;
        }
    }
}
