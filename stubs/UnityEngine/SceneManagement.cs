// Stand-in for the Unity engine's scene loading. Scenes are not files here: a load destroys every
// object that DontDestroyOnLoad did not keep, and the host builds the new scene on sceneLoaded.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal string sceneName;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        private static Scene active;
        private static string pending;
        private static AsyncOperation loading;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return active; }

        /// <summary>Loads at the end of this frame.</summary>
        public static void LoadScene(string sceneName) { pending = sceneName; }

        /// <summary>Progress rises over a few frames, then the scene loads.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            loading = new AsyncOperation { sceneName = sceneName };
            return loading;
        }

        internal static void EndOfFrame()
        {
            if (loading != null)
            {
                loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
                if (loading.progress >= 0.9f)
                {
                    AsyncOperation done = loading;
                    loading = null;
                    Load(done.sceneName);
                    done.progress = 1f;
                    done.isDone = true;
                }
            }
            if (pending != null)
            {
                string sceneName = pending;
                pending = null;
                Load(sceneName);
            }
        }

        private static void Load(string sceneName)
        {
            foreach (GameObject go in Host.objects.Where(go => !go.keptOnLoad).ToList()) Host.DestroyNow(go);
            active = new Scene { name = sceneName };
            if (sceneLoaded != null) sceneLoaded(active, LoadSceneMode.Single);
        }

        internal static void Clear()
        {
            active = new Scene();
            pending = null;
            loading = null;
        }
    }
}
