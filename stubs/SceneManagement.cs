// Stand-in for Unity's scene loading (UnityEngine.SceneManagement), not Unity itself: scenes are
// built by the code that the host registers under their names.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
    }

    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static string active = "";
        static string pending;

        /// <summary>
        /// For the host: the code that builds the named scene's objects.
        /// </summary>
        public static void Register(string sceneName, Action build) => scenes[sceneName] = build;

        public static Scene GetActiveScene() => new Scene { name = active };

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);

        /// <summary>
        /// The scene changes at the end of the frame; a name that was not registered is refused,
        /// as Unity refuses a scene that is not in the build.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (!scenes.ContainsKey(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            pending = sceneName;
        }

        internal static bool LoadPending()
        {
            if (pending == null)
            {
                return false;
            }
            active = pending;
            pending = null;
            Engine.Unload();
            Engine.Build(scenes[active]);
            return true;
        }

        internal static void Restart()
        {
            active = "";
            pending = null;
        }
    }
}
