// Stand-in for the Unity engine's scene management (UnityEngine.SceneManagement), written for this
// project; not Unity's code. A load happens at the start of the next frame, as in Unity; the scene's
// contents come from EngineLoop.Scenes, the host's table.
using System;
using System.Collections.Generic;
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
        public string path { get { return data == null ? null : "Assets/Scenes/" + data.name + ".unity"; } }
        public int buildIndex { get { return data?.buildIndex ?? -1; } }
        public bool isLoaded { get { return data != null && data.isLoaded; } }
        public int handle { get { return data == null ? 0 : data.GetHashCode(); } }
        public bool IsValid() { return data != null; }
        public int rootCount { get { return GetRootGameObjects().Length; } }
        public GameObject[] GetRootGameObjects()
        {
            SceneData d = data;
            return EngineLoop.SceneObjects().Where(g => g.transform.parent == null && g.sceneData == d).ToArray();
        }
        public static bool operator ==(Scene a, Scene b) { return a.data == b.data; }
        public static bool operator !=(Scene a, Scene b) { return a.data != b.data; }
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

        public static int sceneCount { get { return EngineLoop.loadedScenes.Count; } }
        public static int sceneCountInBuildSettings { get { return EngineLoop.Scenes.Count; } }
        public static Scene GetActiveScene() { return new Scene(EngineLoop.activeScene); }
        public static Scene GetSceneAt(int index) { return new Scene(EngineLoop.loadedScenes[index]); }
        public static Scene GetSceneByName(string name) { return new Scene(EngineLoop.loadedScenes.FirstOrDefault(s => s.name == name)); }
        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.isLoaded) return false;
            Scene old = GetActiveScene();
            EngineLoop.activeScene = scene.data;
            activeSceneChanged?.Invoke(old, scene);
            return true;
        }

        internal static int BuildIndexOf(string name) { return EngineLoop.Scenes.Keys.ToList().IndexOf(name); }
        static string NameOf(int buildIndex)
        {
            return buildIndex >= 0 && buildIndex < EngineLoop.Scenes.Count ? EngineLoop.Scenes.Keys.ElementAt(buildIndex) : null;
        }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(NameOf(sceneBuildIndex), LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Queue(sceneName, mode, true); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(NameOf(sceneBuildIndex), LoadSceneMode.Single); }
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

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            SceneData d = EngineLoop.loadedScenes.FirstOrDefault(s => s.name == sceneName);
            var op = new AsyncOperation();
            if (d != null)
            {
                foreach (GameObject g in new Scene(d).GetRootGameObjects()) Object.DestroyImmediate(g);
                d.isLoaded = false;
                EngineLoop.loadedScenes.Remove(d);
                RaiseUnloaded(d);
            }
            op.Finish();
            return op;
        }

        internal static void RaiseLoaded(SceneData scene, LoadSceneMode mode) { sceneLoaded?.Invoke(new Scene(scene), mode); }
        internal static void RaiseUnloaded(SceneData scene) { sceneUnloaded?.Invoke(new Scene(scene)); }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

    [Serializable]
    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveListener(UnityAction call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
    }
}
