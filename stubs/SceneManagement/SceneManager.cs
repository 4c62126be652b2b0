// Stand-in for the Unity engine's SceneManager (UnityEngine.SceneManagement), written for this project's scripts; not Unity's code.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return new Scene { name = EngineHost.activeScene };
        }

        // The scene is loaded at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            EngineHost.RequestSceneLoad(sceneName);
        }

        internal static void RaiseSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            // Each handler runs on its own; an exception is logged and the others still run, as the engine does.
            Action<Scene, LoadSceneMode> handlers = sceneLoaded;
            if (handlers == null)
            {
                return;
            }
            foreach (Delegate d in handlers.GetInvocationList())
            {
                try
                {
                    ((Action<Scene, LoadSceneMode>)d)(scene, mode);
                }
                catch (Exception e)
                {
                    EngineHost.Report(e, "sceneLoaded handler " + d.Method.DeclaringType.Name + "." + d.Method.Name);
                }
            }
        }

        internal static void ClearHandlers()
        {
            sceneLoaded = null;
        }
    }
}
