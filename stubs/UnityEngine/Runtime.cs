// Stand-in for the Unity engine's runtime services (UnityEngine): Debug, Application, Resources,
// PlayerPrefs, JsonUtility, Screen, Input and the script attributes. Written for this project from
// Unity's documented behaviour; not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    #region attributes
    /// <summary>
    /// Imitates Unity's runtime services so the game can run without the engine. Logging goes to
    /// the console and to Application.logMessageReceived. Resources reads text files from a folder
    /// beside the program and builds placeholder prefabs from EngineLoop's tables. PlayerPrefs
    /// keeps string values in a JSON file under persistentDataPath. JsonUtility applies Unity's
    /// field rules through Newtonsoft.Json. Input, Screen and the other device settings are plain
    /// static values that a host sets.
    /// </summary>
    public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute { public readonly float min, max; public RangeAttribute(float min, float max) { this.min = min; this.max = max; } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
    #endregion

    #region Debug
    public enum LogType { Error = 0, Warning = 2, Log = 3, Exception = 4 }

    /// <summary>Writes the game's log to the console, and to Application.logMessageReceived.</summary>
    public static class Debug
    {
        static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            string prefix = type == LogType.Log ? "" : type == LogType.Warning ? "Warning: " : type == LogType.Exception ? "Exception: " : "Error: ";
            Console.WriteLine(prefix + text);
            Application.RaiseLog(text, type);
        }
        public static void Log(object message) { Write(LogType.Log, message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
    }
    #endregion

    #region Application
    public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11 }
    public enum SystemLanguage
    {
        Danish = 8, English = 10, French = 14, German = 15, Italian = 21, Japanese = 22, Korean = 23, Norwegian = 26,
        Portuguese = 28, Russian = 30, Spanish = 34, Swedish = 35, Thai = 36, Vietnamese = 39, ChineseSimplified = 40,
        ChineseTraditional = 41
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        /// <summary>
        /// The stack trace passed to listeners is always empty here, where Unity normally passes
        /// the trace of the logging call.
        /// </summary>
        internal static void RaiseLog(string text, LogType type) { logMessageReceived?.Invoke(text, "", type); }

        static string persistentPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");
        /// <summary>Where PlayerPrefs keep their file; a host or a test may point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get { return persistentPath; }
            // In Unity this path is read-only. Here it can be set, and setting it drops the loaded
            // PlayerPrefs so that the next read loads the file from the new folder.
            set { persistentPath = value; PlayerPrefs.Reload(); }
        }
        public static bool isPlaying { get { return true; } }
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        /// <summary>Set once the game has asked to quit; a host may stop then.</summary>
        public static bool quitRequested { get; private set; }
        /// <summary>
        /// Quit and OpenURL only record or log the request here, whereas Unity ends the player and
        /// opens the address in the system browser.
        /// </summary>
        public static void Quit() { quitRequested = true; Debug.Log("Application.Quit"); }
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class QualitySettings
    {
        static int level = 2;
        public static string[] names = { "Low", "Medium", "High" };
        public static void SetQualityLevel(int index) { SetQualityLevel(index, true); }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = Math.Max(0, Math.Min(index, names.Length - 1)); }
        public static int GetQualityLevel() { return level; }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public enum FullScreenMovieControlMode { Hidden = 3 }
    public enum FullScreenMovieScalingMode { None = 0 }

    /// <summary>The device: no movie is shown here.</summary>
    public static class Handheld
    {
        /// <summary>
        /// Plays nothing and returns true, whereas on a device Unity shows the movie full screen.
        /// </summary>
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode) { return true; }
    }
    #endregion

    #region Input
    public enum KeyCode { Escape = 27, Mouse0 = 323 }

    /// <summary>Reports nothing pressed unless a host presses a key or a button for a frame.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        public static Vector3 mousePosition;

        /// <summary>Host side: the key goes down now, and is held until Release.</summary>
        public static void Press(KeyCode key) { held.Add(key); down.Add(key); }
        public static void Release(KeyCode key) { if (held.Remove(key)) up.Add(key); }
        internal static void EndFrame() { down.Clear(); up.Clear(); }

        public static bool anyKeyDown { get { return down.Count > 0; } }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static bool GetMouseButton(int button) { return held.Contains(KeyCode.Mouse0 + button); }
    }
    #endregion

    #region assets
    /// <summary>Text from Resources/, as Unity imports a .json, .txt or .bytes file.</summary>
    public class TextAsset : Object
    {
        readonly byte[] data;
        internal TextAsset(byte[] bytes) { data = bytes; }
        public string text
        {
            get
            {
                int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
                return System.Text.Encoding.UTF8.GetString(data, skip, data.Length - skip);
            }
        }
        public override string ToString() { return text; }
    }

    public class ScriptableObject : Object { }

    /// <summary>Loads what the game keeps under Resources/: text for real, art as a blank placeholder named after its path.</summary>
    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();
        static readonly string[] textExtensions = { ".json", ".txt", ".bytes", ".csv", ".xml" };

        /// <summary>The Resources folder beside the program.</summary>
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");

        static string TextFile(string path)
        {
            return textExtensions.Select(e => Path.Combine(Root, path + e)).FirstOrDefault(File.Exists);
        }

        public static Object Load(string path) { return Load(path, TextFile(path) != null ? typeof(TextAsset) : typeof(GameObject)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            var key = (path, systemTypeInstance);
            if (cache.TryGetValue(key, out Object hit) && hit != null) return hit;
            Object loaded;
            if (systemTypeInstance == typeof(TextAsset) || systemTypeInstance == typeof(Object))
            {
                string file = TextFile(path);
                if (file == null)
                {
                    if (systemTypeInstance == typeof(TextAsset)) return null;
                    return Load(path, typeof(GameObject));
                }
                loaded = new TextAsset(File.ReadAllBytes(file));
            }
            else if (systemTypeInstance == typeof(GameObject) || typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                // A path with no asset still yields an object here: a blank placeholder prefab,
                // with the requested component added if it is missing. Other types with a
                // parameterless constructor get a fresh instance. Unity returns null when nothing
                // is stored at the path.
                GameObject prefab = Prefab(path);
                loaded = systemTypeInstance == typeof(GameObject) ? (Object)prefab
                    : prefab.GetComponent(systemTypeInstance) ?? (systemTypeInstance.IsAbstract ? null : prefab.AddComponent(systemTypeInstance));
            }
            else if (systemTypeInstance.IsAbstract || systemTypeInstance.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
                return null;
            else
                loaded = (Object)Activator.CreateInstance(systemTypeInstance, true);
            if (loaded == null) return null;
            loaded.name = Path.GetFileName(path);
            cache[key] = loaded;
            return loaded;
        }

        /// <summary>Every object of type T, the inactive ones and the prefabs too.</summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return EngineLoop.AllObjects().SelectMany(g => g.components.Cast<Object>().Prepend(g)).Where(o => !o.destroyed).OfType<T>().ToArray();
        }

        /// <summary>
    /// A prefab: an object outside every scene that Instantiate copies, holding what the host's
    /// EngineLoop.Prefabs says (a blank placeholder otherwise).
    /// </summary>
        static GameObject Prefab(string path)
        {
            if (cache.TryGetValue((path, typeof(GameObject)), out Object hit) && hit != null) return (GameObject)hit;
            var go = new GameObject(Path.GetFileName(path));
            go.sceneData = null;
            cache[(path, typeof(GameObject))] = go;
            if (EngineLoop.Prefabs.TryGetValue(path, out Type[] types))
            {
                var components = types.Select(t => go.AddComponent(t)).ToList();
                foreach (Component c in components) SceneFill.Fill(c, components);
            }
            if (EngineLoop.Setups.TryGetValue(path, out Action<GameObject[]> setup)) setup(new[] { go });
            return go;
        }
    }
    #endregion

    #region PlayerPrefs
    /// <summary>Saved keys and values, kept in a file under Application.persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, JToken> values;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        internal static void Reload() { values = null; }
        static Dictionary<string, JToken> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(FilePath)
                        ? JsonConvert.DeserializeObject<Dictionary<string, JToken>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, JToken>()
                        : new Dictionary<string, JToken>();
                }
                return values;
            }
        }
        /// <summary>
        /// Each set writes the whole file at once, whereas Unity keeps changes in memory until Save
        /// is called or the application quits.
        /// </summary>
        static void Set(string key, JToken value) { Values[key] = value; Save(); }
        static T Get<T>(string key, T defaultValue, JTokenType type)
        {
            return Values.TryGetValue(key, out JToken v) && v.Type == type ? v.ToObject<T>() : defaultValue;
        }

        public static void SetString(string key, string value) { Set(key, new JValue(value ?? "")); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue, JTokenType.String); }
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values, Formatting.Indented));
        }
    }
    #endregion

    #region JsonUtility
    /// <summary>JSON with Unity's rules: public and [SerializeField] fields, no properties, a top-level object.</summary>
    public static class JsonUtility
    {
        sealed class UnityFieldsResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var members = new List<MemberInfo>();
                for (Type t = objectType; t != null && t != typeof(object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(SceneFill.Fields))
                        if (SceneFill.IsSerialized(f) && Supported(f.FieldType)) members.Add(f);
                return members;
            }
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty p = base.CreateProperty(member, memberSerialization);
                p.Readable = p.Writable = true;
                return p;
            }
            static bool Supported(Type t)
            {
                if (t.IsArray) return t.GetArrayRank() == 1 && Supported(t.GetElementType());
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Supported(t.GetGenericArguments()[0]);
                if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
                if (typeof(Object).IsAssignableFrom(t)) return false;
                if (t.IsGenericType || t.IsInterface || t.IsAbstract || typeof(Delegate).IsAssignableFrom(t)) return false;
                return t.IsDefined(typeof(SerializableAttribute), false) || t.Namespace == "UnityEngine";
            }
        }

        static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new UnityFieldsResolver(),
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            MissingMemberHandling = MissingMemberHandling.Ignore,
            NullValueHandling = NullValueHandling.Include,
        };

        public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            if (type.IsArray || type.IsPrimitive || type == typeof(string) || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
                throw new ArgumentException("JSON must represent an object type.");
            return JsonConvert.DeserializeObject(json, type, settings);
        }
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            JsonConvert.PopulateObject(json, objectToOverwrite, settings);
        }
        public static string ToJson(object obj) { return ToJson(obj, false); }
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            return JsonConvert.SerializeObject(obj, prettyPrint ? Formatting.Indented : Formatting.None, settings);
        }
    }
    #endregion
}
