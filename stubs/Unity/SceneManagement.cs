// Stand-in for UnityEngine.SceneManagement: keeps the active scene's name; async loads finish over the frame loop.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }


    public static class SceneManager
    {
        static Scene active = new Scene { name = "Game", buildIndex = 0 };

        static SceneManager() { FrameLoop.resetHooks += () => { active = new Scene { name = "Game", buildIndex = 0 }; }; }

        public static Scene GetActiveScene() { return active; }
        public static void LoadScene(string sceneName) { Activate(new Scene { name = sceneName, buildIndex = -1 }); }
        public static void LoadScene(int sceneBuildIndex) { Activate(new Scene { name = "Scene" + sceneBuildIndex, buildIndex = sceneBuildIndex }); }

        static void Activate(Scene s)
        {
            active = s;
            Debug.Log("[scene] " + s.name + " loaded");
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
