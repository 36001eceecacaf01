// Stand-in for the Unity engine's scene management (UnityEngine.SceneManagement), written for this
// project; not Unity's code. A load happens at the start of the next frame, as in Unity; the scene's
// contents come from EngineLoop.Scenes, the host's table.
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal readonly SceneData data;
        internal Scene(SceneData data) { this.data = data; }
        public string name { get { return data?.name; } }
        public bool isLoaded { get { return data != null && data.isLoaded; } }
        /// <summary>
        /// Unlike Unity, where the engine assigns each loaded scene its handle, this stub takes the
        /// scene data's hash code as the handle (0 for an invalid scene, as in Unity), and Equals
        /// compares the data object itself rather than the handles.
        /// </summary>
        public int handle { get { return data == null ? 0 : data.GetHashCode(); } }
        public bool IsValid() { return data != null; }
        public override bool Equals(object o) { return o is Scene s && s.data == data; }
        public override int GetHashCode() { return handle; }
    }

    internal sealed class AsyncOperationLoad : AsyncOperation
    {
        internal string sceneName;
        internal LoadSceneMode mode;
        internal bool immediate;
    }

    public static class SceneManager
    {
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        public static Scene GetActiveScene() { return new Scene(EngineLoop.activeScene); }
        public static Scene GetSceneByName(string name) { return new Scene(EngineLoop.loadedScenes.FirstOrDefault(s => s.name == name)); }
        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.isLoaded) return false;
            Scene old = GetActiveScene();
            EngineLoop.activeScene = scene.data;
            activeSceneChanged?.Invoke(old, scene);
            return true;
        }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Queue(sceneName, mode, true); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return Queue(sceneName, mode, false); }

        static AsyncOperation Queue(string sceneName, LoadSceneMode mode, bool immediate)
        {
            if (string.IsNullOrEmpty(sceneName))
            {
                Debug.LogError("Cannot load scene: Invalid scene name (empty string) and invalid build index -1");
                return null;
            }
            var op = new AsyncOperationLoad { sceneName = sceneName, mode = mode, immediate = immediate };
            EngineLoop.QueueLoad(op);
            return op;
        }

        internal static void RaiseLoaded(SceneData scene, LoadSceneMode mode) { sceneLoaded?.Invoke(new Scene(scene), mode); }
        internal static void RaiseUnloaded(SceneData scene) { sceneUnloaded?.Invoke(new Scene(scene)); }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}
