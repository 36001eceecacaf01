// Stand-in for the Unity engine's player loop (UnityEngine), written for this project; not Unity's code.
// A host (the start under example/, or a test) says what each scene holds and steps the frames with a
// fixed step: the loop calls the scripts' Awake, OnEnable, Start, Update, LateUpdate and OnDestroy,
// runs Invoke and coroutines on game time, and performs the scene loads the game asks for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Keeps the engine's state in static lists on EngineLoop: objects, scripts, coroutines,
    /// invokes, timed destroys and queued scene loads. Each Step works through them in a set order:
    /// pending loads, due destroys, Start, FixedUpdate, Update, invokes, coroutines, LateUpdate,
    /// end-of-frame coroutines, then zero-delay destroys. Scene loads and Cloner wrap their
    /// building in Suspend and Resume, so Awake and OnEnable wait in pendingAwake until the whole
    /// tree and its references are set. SceneFill stands in for the serializer that fills a new
    /// script's empty fields, and Time moves by each step's length.
    /// </summary>
    internal sealed class SceneData
    {
        internal static SceneData DontDestroy = new SceneData("DontDestroyOnLoad");
        internal readonly string name;
        internal bool isLoaded = true;
        internal SceneData(string name) { this.name = name; }
    }

    /// <summary>The host's side of the engine: the scene table, the frame step and the loop itself.</summary>
    public static class EngineLoop
    {
        /// <summary>What each scene holds, as its scene file would: a root object for each component type.</summary>
        public static readonly Dictionary<string, Type[]> Scenes = new Dictionary<string, Type[]>();
        /// <summary>What each prefab under Resources/ holds: its root object's component types.</summary>
        public static readonly Dictionary<string, Type[]> Prefabs = new Dictionary<string, Type[]>();
        /// <summary>
        /// What else a scene (by name) or a prefab (by path) holds beyond its root scripts, as its file
        /// would: run on its root objects once their empty references have objects, before any Awake.
        /// </summary>
        public static readonly Dictionary<string, Action<GameObject[]>> Setups = new Dictionary<string, Action<GameObject[]>>();
        /// <summary>The project's layers by number, as its settings list them: Unity's built-in ones, then the game's own (from 8).</summary>
        public static readonly List<string> Layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "RankMarker", "SavePoint" };
        /// <summary>
        /// Gives each empty serialized reference of a script an object, as a scene or prefab file sets
        /// it: a script of the right type above it or on a root object of its scene, else one of its own.
        /// </summary>
        public static void FillReferences(Component c)
        {
            var chain = new List<Component>();
            for (Transform t = c.transform; t != null; t = t.parent) chain.InsertRange(0, t.gameObject.components);
            SceneData scene = c.gameObject.RootScene;
            var roots = objects.Where(g => !g.destroyed && g.transform.parent == null && g.sceneData == scene && scene != null)
                .SelectMany(g => g.components).ToList();
            SceneFill.Fill(c, chain, roots);
        }
        /// <summary>Which of the objects that a scene load gives to empty references start inactive.</summary>
        public static Func<Type, bool> StartsInactive = t => false;
        /// <summary>Which references always get an object of their own, never a script above or on a root.</summary>
        public static Func<Type, bool> OwnObject = t => false;
        /// <summary>How deep a scene load follows the references of the objects that it creates.</summary>
        public static int FillDepth = 6;
        public static float FrameStep = 1f / 30f;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<double, Object>> destroyQueue = new List<KeyValuePair<double, Object>>();
        static readonly List<SceneManagement.AsyncOperationLoad> loads = new List<SceneManagement.AsyncOperationLoad>();
        internal static readonly List<SceneData> loadedScenes = new List<SceneData>();
        internal static SceneData activeScene, sceneBeingBuilt;
        static int suspend;

        sealed class InvokeEntry { public MonoBehaviour owner; public string method; public double at; public float repeat; }

        static EngineLoop() { Reset(); }

        /// <summary>
        /// Destroys every object, those made by the destroyed ones' OnDestroy too, and starts again
        /// with one empty scene and time at zero.
        /// </summary>
        public static void Reset()
        {
            for (int pass = 0; pass < 3; pass++)
                foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
            objects.Clear(); behaviours.Clear(); pendingAwake.Clear(); coroutines.Clear(); invokes.Clear();
            destroyQueue.Clear(); loads.Clear(); loadedScenes.Clear();
            suspend = 0; sceneBeingBuilt = null;
            SceneData.DontDestroy = new SceneData("DontDestroyOnLoad");
            activeScene = new SceneData("Untitled");
            loadedScenes.Add(activeScene);
            Time.ResetClock();
        }

        /// <summary>Runs one frame of the given length.</summary>
        public static void Step(float dt)
        {
            Time.Advance(dt);
            ProcessLoads();
            foreach (var d in destroyQueue.Where(d => d.Key > 0 && d.Key <= Time.timeAsDouble).ToArray())
            {
                destroyQueue.Remove(d);
                DestroyNow(d.Value);
            }
            foreach (MonoBehaviour mb in Live())
            {
                if (mb.started || !Runs(mb)) continue;
                mb.started = true;
                if (CallMessage(mb, "Start", null, out object result) && result is IEnumerator routine) StartCoroutine(mb, routine);
            }
            // Unity runs FixedUpdate zero or more times a frame on its own fixed step
            // (Time.fixedDeltaTime). This stub runs it exactly once per Step with the frame's own
            // dt. A 1/30 s frame therefore gives one call here, where Unity's default 0.02 s step
            // would give one or two.
            foreach (MonoBehaviour mb in Live()) if (mb.started && Runs(mb)) CallMessage(mb, "FixedUpdate", null);
            foreach (MonoBehaviour mb in Live()) if (mb.started && Runs(mb)) CallMessage(mb, "Update", null);
            RunInvokes();
            RunCoroutines(false);
            foreach (MonoBehaviour mb in Live()) if (mb.started && Runs(mb)) CallMessage(mb, "LateUpdate", null);
            RunCoroutines(true);
            Input.EndFrame();
            foreach (var d in destroyQueue.Where(d => d.Key <= 0).ToArray())
            {
                destroyQueue.Remove(d);
                DestroyNow(d.Value);
            }
        }
        public static void Step() { Step(FrameStep); }

        /// <summary>Runs frames of FrameStep for the given game time.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameStep);
            for (int i = 0; i < frames; i++) Step(FrameStep);
        }

        /// <summary>Runs frames until the condition holds or the time is up; tells which.</summary>
        public static bool RunUntil(Func<bool> condition, float maxSeconds)
        {
            for (float t = 0; t < maxSeconds; t += FrameStep)
            {
                if (condition()) return true;
                Step(FrameStep);
            }
            return condition();
        }

        static MonoBehaviour[] Live() { return behaviours.ToArray(); }
        static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.awoken && mb.enabled && mb.go.activeInHierarchy && !mb.go.IsAsset; }

        internal static SceneData SceneForNewObjects { get { return sceneBeingBuilt ?? activeScene; } }
        internal static IEnumerable<GameObject> SceneObjects()
        {
            return objects.ToArray().Where(g => !g.destroyed && g.RootScene != null && g.RootScene.isLoaded);
        }
        internal static IEnumerable<GameObject> AllObjects() { return objects.ToArray().Where(g => !g.destroyed); }
        internal static void Register(GameObject go) { objects.Add(go); }

        #region lifecycle
        internal static void ComponentAdded(Component c)
        {
            var mb = c as MonoBehaviour;
            if (mb == null) return;
            SceneFill.InitSerialized(mb);
            behaviours.Add(mb);
            if (suspend > 0) pendingAwake.Add(mb);
            else if (c.go.activeInHierarchy && !c.go.IsAsset) Activate(mb);
        }

        static void Activate(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                CallMessage(mb, "Awake", null);
            }
            if (mb.enabled && !mb.onEnableCalled && !mb.destroyed && mb.go.activeInHierarchy)
            {
                mb.onEnableCalled = true;
                CallMessage(mb, "OnEnable", null);
            }
        }

        static void Deactivate(MonoBehaviour mb)
        {
            if (!mb.onEnableCalled) return;
            mb.onEnableCalled = false;
            CallMessage(mb, "OnDisable", null);
        }

        static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToArray())
                foreach (GameObject g in Subtree(child.gameObject)) yield return g;
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (go.IsAsset) return;
            if (nowActive && suspend > 0) return;
            foreach (GameObject g in Subtree(go).ToArray())
            {
                if (g.activeInHierarchy != nowActive) continue;
                foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (nowActive) Activate(mb);
                    else
                    {
                        Deactivate(mb);
                        StopCoroutines(mb, c => true);
                    }
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            var mb = b as MonoBehaviour;
            if (mb == null || !mb.awoken || mb.go == null || !mb.go.activeInHierarchy) return;
            if (mb.enabled) Activate(mb); else Deactivate(mb);
        }

        internal static void Suspend() { suspend++; }
        internal static void Resume()
        {
            if (--suspend > 0) return;
            var pending = pendingAwake.ToArray();
            pendingAwake.Clear();
            foreach (MonoBehaviour mb in pending)
                if (!mb.destroyed && mb.go.activeInHierarchy && !mb.go.IsAsset) Activate(mb);
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (obj == null) return;
            destroyQueue.Add(new KeyValuePair<double, Object>(t > 0 ? Time.timeAsDouble + t : 0, obj));
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) ActiveChanged(go, false);
                foreach (GameObject g in Subtree(go).ToArray())
                {
                    foreach (Component c in g.components.ToArray()) DestroyComponent(c, false);
                    g.destroyed = true;
                    objects.Remove(g);
                }
                go.transform.parentT?.children.Remove(go.transform);
                go.transform.parentT = null;
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            }
            else if (obj is Component comp) DestroyComponent(comp, true);
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c, bool alone)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour mb)
            {
                if (alone) Deactivate(mb);
                if (mb.awoken) CallMessage(mb, "OnDestroy", null);
                StopCoroutines(mb, x => true);
                invokes.RemoveAll(i => i.owner == mb);
                behaviours.Remove(mb);
                pendingAwake.Remove(mb);
            }
            c.destroyed = true;
            if (alone) c.go.components.Remove(c);
        }
        #endregion

        #region calling scripts
        static readonly Dictionary<(Type, string), MethodInfo> messageCache = new Dictionary<(Type, string), MethodInfo>();
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>The most derived method of that name, of any access, as Unity finds a script's message.</summary>
        static MethodInfo FindMethod(Type type, string name, object arg)
        {
            var key = (type, name + (arg == null ? "" : "/" + arg.GetType().FullName));
            if (messageCache.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var candidates = t.GetMethods(Declared).Where(m => m.Name == name && !m.IsGenericMethodDefinition).ToArray();
                found = candidates.FirstOrDefault(m => m.GetParameters().Length == (arg == null ? 0 : 1)
                        && (arg == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)))
                    ?? candidates.FirstOrDefault(m => m.GetParameters().Length == 0);
                if (found != null) break;
            }
            messageCache[key] = found;
            return found;
        }

        internal static bool CallMessage(MonoBehaviour mb, string name, object arg)
        {
            return CallMessage(mb, name, arg, out object result);
        }

        internal static bool CallMessage(MonoBehaviour mb, string name, object arg, out object result)
        {
            result = null;
            MethodInfo m = FindMethod(mb.GetType(), name, arg);
            if (m == null) return false;
            try
            {
                result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            return true;
        }

        /// <summary>Calls a method by name for Invoke; logs when there is none.</summary>
        internal static object CallMethod(MonoBehaviour mb, string name, object arg)
        {
            if (FindMethod(mb.GetType(), name, arg) == null)
            {
                Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called.");
                return null;
            }
            CallMessage(mb, name, arg, out object result);
            return result;
        }
        #endregion

        #region invoke
        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
        {
            invokes.Add(new InvokeEntry { owner = mb, method = method, at = Time.timeAsDouble + Math.Max(0f, time), repeat = repeat });
        }
        static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.OrderBy(i => i.at).ToArray())
            {
                if (e.at > Time.timeAsDouble + 1e-6 || !invokes.Contains(e)) continue;
                if (e.owner.destroyed) { invokes.Remove(e); continue; }
                if (e.repeat > 0) e.at += e.repeat; else invokes.Remove(e);
                CallMethod(e.owner, e.method, null);
            }
        }
        #endregion

        #region coroutines
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!mb.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(mb, routine);
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour mb, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in coroutines.Where(c => c.owner == mb && which(c)).ToArray())
            {
                c.done = true;
                coroutines.Remove(c);
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || c.endOfFrame != endOfFrame) continue;
                bool ready;
                try { ready = c.ready(); }
                catch (Exception e) { Debug.LogException(e); ready = false; c.done = true; }
                if (ready) Advance(c);
                if (c.done) coroutines.Remove(c);
            }
        }

        /// <summary>Runs the coroutine to its next yield and works out what it waits for.</summary>
        static void Advance(Coroutine c)
        {
            while (true)
            {
                IEnumerator top = c.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    c.done = true;
                    coroutines.Remove(c);
                    return;
                }
                if (c.done) return;
                if (!moved)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) { c.done = true; coroutines.Remove(c); return; }
                    continue;
                }
                object y = top.Current;
                c.endOfFrame = false;
                int frame = Time.frameCount;
                switch (y)
                {
                    case WaitForSeconds w:
                        double at = Time.timeAsDouble + w.seconds - 1e-6;
                        c.ready = () => Time.timeAsDouble >= at;
                        break;
                    case WaitForSecondsRealtime r:
                        double rat = Time.realtimeAsDouble + r.waitTime - 1e-6;
                        c.ready = () => Time.realtimeAsDouble >= rat;
                        break;
                    case CustomYieldInstruction custom:
                        c.ready = () => !custom.keepWaiting;
                        break;
                    case IEnumerator nested:
                        c.stack.Push(nested);
                        continue;
                    case WaitForEndOfFrame _:
                        c.endOfFrame = true;
                        c.ready = () => true;
                        break;
                    case Coroutine other:
                        c.ready = () => other.done;
                        break;
                    case AsyncOperation op:
                        c.ready = () => op.isDone;
                        break;
                    default:
                        c.ready = () => Time.frameCount > frame;
                        break;
                }
                return;
            }
        }
        #endregion

        #region scenes
        internal static void QueueLoad(SceneManagement.AsyncOperationLoad op) { loads.Add(op); }

        static void ProcessLoads()
        {
            foreach (var op in loads.ToArray())
            {
                // Unity's progress follows the real loading work, but here it is made up. A
                // non-immediate load reads 0.3, 0.6 and 0.9 over three steps and is performed in
                // the fourth. An immediate load jumps to 0.9 and is performed in the same step.
                if (op.progress < 0.9f) { op.progress = op.immediate ? 0.9f : Math.Min(0.9f, op.progress + 0.3f); if (!op.immediate) continue; }
                // A load held back from activation stalls the loads queued after it, as the engine's queue does.
                if (!op.allowSceneActivation) break;
                loads.Remove(op);
                PerformLoad(op.sceneName, op.mode);
                op.Finish();
            }
        }

        static void PerformLoad(string name, SceneManagement.LoadSceneMode mode)
        {
            // Unity refuses to load a scene that is missing from the build: it logs an error and
            // loads nothing. This stub only warns and goes on with an empty scene. In Single mode
            // that empty load still unloads every scene before it.
            if (!Scenes.TryGetValue(name, out Type[] roots))
            {
                Debug.LogWarning("Scene '" + name + "' has no scripts in the host's scene table; it loads empty.");
                roots = new Type[0];
            }
            if (mode == SceneManagement.LoadSceneMode.Single)
            {
                foreach (SceneData old in loadedScenes.ToArray())
                {
                    foreach (GameObject go in objects.ToArray())
                        if (!go.destroyed && go.transform.parent == null && go.sceneData == old) DestroyNow(go);
                    old.isLoaded = false;
                    loadedScenes.Remove(old);
                    SceneManagement.SceneManager.RaiseUnloaded(old);
                }
                foreach (var d in destroyQueue.ToArray()) if (d.Value.destroyed) destroyQueue.Remove(d);
            }
            var scene = new SceneData(name);
            loadedScenes.Add(scene);
            if (mode == SceneManagement.LoadSceneMode.Single) activeScene = scene;
            sceneBeingBuilt = scene;
            Suspend();
            try
            {
                var rootComponents = roots.Select(t => new GameObject(t.Name).AddComponent(t)).ToList();
                foreach (Component c in rootComponents) SceneFill.Fill(c, rootComponents);
                if (Setups.TryGetValue(name, out Action<GameObject[]> setup)) setup(rootComponents.Select(c => c.gameObject).ToArray());
            }
            finally
            {
                sceneBeingBuilt = null;
                Resume();
            }
            SceneManagement.SceneManager.RaiseLoaded(scene, mode);
        }
        #endregion
    }

    /// <summary>Gives each empty serialized reference of a scene's objects an object of its own.</summary>
    internal static class SceneFill
    {
        internal const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsLiteral || f.IsInitOnly || f.IsNotSerialized) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
        }

        /// <summary>The serialized fields of a script, from its own type up to the engine's base classes.</summary>
        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Fields))
                    if (IsSerialized(f)) yield return f;
        }

        internal static bool IsSerializableClass(Type t)
        {
            return !typeof(Object).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface && t.IsClass
                && t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(Type.EmptyTypes) != null
                && !typeof(Delegate).IsAssignableFrom(t) && !t.IsGenericType;
        }

        internal static void Fill(Component root, List<Component> sceneRoots)
        {
            Fill(root, new List<Component> { root }, sceneRoots);
        }

        internal static void Fill(Component c, List<Component> chain, List<Component> sceneRoots)
        {
            FillObject(c, c.transform, chain, sceneRoots, 0);
        }

        /// <summary>As Unity's serializer leaves a new script: no null string, array, list or serializable class.</summary>
        internal static void InitSerialized(Component c)
        {
            FillObject(c, null, null, null, 0);
        }

        static void FillObject(object target, Transform owner, List<Component> chain, List<Component> sceneRoots, int depth)
        {
            foreach (FieldInfo f in SerializedFields(target.GetType()).ToArray())
            {
                Type ft = f.FieldType;
                object value = f.GetValue(target);
                if (owner == null && typeof(Object).IsAssignableFrom(ft)) continue;
                if (ft == typeof(GameObject) || ft == typeof(Transform))
                {
                    if (value as Object != null) continue;
                    var go = new GameObject(f.Name);
                    go.transform.SetParent(owner, false);
                    f.SetValue(target, ft == typeof(GameObject) ? (object)go : go.transform);
                }
                else if (typeof(Component).IsAssignableFrom(ft))
                {
                    if (value as Object != null || ft.IsAbstract || ft == typeof(Component) || ft == typeof(Behaviour) || ft == typeof(MonoBehaviour)) continue;
                    Component existing = EngineLoop.OwnObject(ft) ? null : chain.AsEnumerable().Reverse().Concat(sceneRoots).FirstOrDefault(c => ft.IsInstanceOfType(c));
                    if (existing != null) { f.SetValue(target, existing); continue; }
                    if (depth >= EngineLoop.FillDepth) continue;
                    var go = new GameObject(f.Name);
                    go.transform.SetParent(owner, false);
                    if (EngineLoop.StartsInactive(ft)) go.SetActive(false);
                    Component fresh = go.AddComponent(ft);
                    f.SetValue(target, fresh);
                    chain.Add(fresh);
                    FillObject(fresh, go.transform, chain, sceneRoots, depth + 1);
                    chain.RemoveAt(chain.Count - 1);
                }
                else if (ft == typeof(string))
                {
                    if (value == null) f.SetValue(target, "");
                }
                else if (ft.IsArray)
                {
                    if (value == null) f.SetValue(target, Array.CreateInstance(ft.GetElementType(), 0));
                }
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                {
                    if (value == null) f.SetValue(target, Activator.CreateInstance(ft));
                }
                else if (IsSerializableClass(ft) && depth < EngineLoop.FillDepth)
                {
                    if (value == null) { value = Activator.CreateInstance(ft); f.SetValue(target, value); }
                    FillObject(value, owner, chain, sceneRoots, depth + 1);
                }
            }
        }
    }

    /// <summary>Instantiate: a copy of an object, its children and components with their serialized fields.</summary>
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, bool worldPositionStays)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) return original.CloneAsset();

            var map = new Dictionary<Object, Object>();
            EngineLoop.Suspend();
            GameObject copy;
            try
            {
                copy = CopyTree(source, null, map);
                copy.name = source.name + "(Clone)";
                foreach (var pair in map.ToArray())
                    if (pair.Key is Component from && !(from is Transform)) CopyFields(from, pair.Value, map);
                if (worldPositionStays)
                {
                    copy.transform.position = source.transform.position;
                    copy.transform.rotation = source.transform.rotation;
                }
                copy.transform.SetParent(parent, worldPositionStays);
                copy.sceneData = EngineLoop.SceneForNewObjects;
            }
            finally { EngineLoop.Resume(); }
            return original is GameObject ? copy : map[original];
        }

        static GameObject CopyTree(GameObject from, Transform parent, Dictionary<Object, Object> map)
        {
            var to = new GameObject(from.name);
            map[from] = to;
            map[from.transform] = to.transform;
            to.tag = from.tag; to.layer = from.layer;
            if (parent != null) to.transform.SetParent(parent, false);
            to.transform.localPosition = from.transform.localPosition;
            to.transform.localRotation = from.transform.localRotation;
            to.transform.localScale = from.transform.localScale;
            if (!from.activeSelf) to.SetActive(false);
            foreach (Component c in from.components)
            {
                if (c is Transform || c.destroyed) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                to.Attach(n);
                map[c] = n;
                if (c is Behaviour b && !b.enabled) ((Behaviour)n).enabled = false;
                EngineLoop.ComponentAdded(n);
            }
            foreach (Transform child in from.transform.children) CopyTree(child.gameObject, to.transform, map);
            return to;
        }

        /// <summary>The engine's own components keep all their state; a script's copy keeps its serialized fields.</summary>
        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            bool engineType = from.GetType().Assembly == typeof(Object).Assembly;
            for (Type t = from.GetType(); t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                if (t == typeof(Behaviour) || t == typeof(MonoBehaviour)) continue;
                foreach (FieldInfo f in t.GetFields(SceneFill.Fields))
                {
                    if (f.IsStatic || f.IsLiteral || f.IsInitOnly) continue;
                    if (!engineType && !SceneFill.IsSerialized(f)) continue;
                    if (CopyValue(f.GetValue(from), f.FieldType, map, engineType, out object v)) f.SetValue(to, v);
                }
            }
        }

        static bool CopyValue(object v, Type type, Dictionary<Object, Object> map, bool anyType, out object result)
        {
            result = v;
            if (v == null) return true;
            if (v is Object o) { if (map.TryGetValue(o, out Object mapped)) result = mapped; return true; }
            Type vt = v.GetType();
            if (vt.IsPrimitive || vt.IsEnum || v is string || vt.IsValueType) return true;
            if (v is Array arr)
            {
                var copy = Array.CreateInstance(vt.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) { CopyValue(arr.GetValue(i), vt.GetElementType(), map, anyType, out object e); copy.SetValue(e, i); }
                result = copy;
                return true;
            }
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(vt);
                foreach (object item in (IList)v) { CopyValue(item, vt.GetGenericArguments()[0], map, anyType, out object e); list.Add(e); }
                result = list;
                return true;
            }
            if (SceneFill.IsSerializableClass(vt))
            {
                object copy = Activator.CreateInstance(vt);
                for (Type t = vt; t != null && t != typeof(object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(SceneFill.Fields))
                        if (SceneFill.IsSerialized(f) && CopyValue(f.GetValue(v), f.FieldType, map, anyType, out object fv)) f.SetValue(copy, fv);
                result = copy;
                return true;
            }
            return anyType;
        }
    }

    /// <summary>Game time, moved by the host's step and never by the wall clock.</summary>
    public static class Time
    {
        static double scaled, unscaled, delta, unscaledDelta;
        public static float timeScale = 1f;
        public static int frameCount { get; private set; }
        public static float time { get { return (float)scaled; } }
        public static double timeAsDouble { get { return scaled; } }
        internal static double realtimeAsDouble { get { return unscaled; } }
        public static float deltaTime { get { return (float)delta; } }
        public static float unscaledDeltaTime { get { return (float)unscaledDelta; } }
        public static float realtimeSinceStartup { get { return (float)unscaled; } }

        internal static void ResetClock() { scaled = unscaled = delta = unscaledDelta = 0; frameCount = 0; timeScale = 1f; }
        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDelta = dt;
            unscaled += dt;
            // Unity caps deltaTime at Time.maximumDeltaTime, a third of a second by default. This
            // stub passes any dt through, so one Step(2f) moves game time by the full 2 seconds in
            // a single frame.
            delta = (double)dt * timeScale;
            scaled += delta;
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator Root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal Func<bool> ready = () => true;
        internal bool done, endOfFrame;
        internal Coroutine(MonoBehaviour owner, IEnumerator root)
        {
            this.owner = owner; Root = root;
            stack.Push(root);
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        public float waitTime;
        readonly double until;
        public WaitForSecondsRealtime(float time) { waitTime = time; until = Time.realtimeAsDouble + time - 1e-6; }
        public override bool keepWaiting { get { return Time.realtimeAsDouble < until; } }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return !predicate(); } }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation = true;
        /// <summary>
        /// Unity calls a handler added after the operation is done right away. This stub raises
        /// completed only from Finish, so a handler added after that is never called.
        /// </summary>
        public event Action<AsyncOperation> completed;
        internal void Finish()
        {
            progress = 1f;
            isDone = true;
            completed?.Invoke(this);
        }
    }
}
