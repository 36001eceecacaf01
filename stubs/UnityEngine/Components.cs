// Stand-in for the Unity engine's built-in components and assets (UnityEngine): animator, physics
// bodies and colliders, renderers, materials, audio, camera and curves. Written for this project; not
// Unity's code. Nothing is drawn, played or simulated: each keeps the values the game sets.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    #region assets
    public class Texture : Object { public int width = 1, height = 1; }
    public class Font : Object { }
    public class Mesh : Object { }
    public class AudioClip : Object { }

    public class Shader : Object
    {
        /// <summary>
        /// Always hands back a new shader with the asked name; Unity's Shader.Find gives null when
        /// no shader has that name.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public Shader shader;
        internal Material() { }
        public Material(Shader shader) { this.shader = shader; }
        T Get<T>(string key, T fallback) { return properties.TryGetValue(key, out object v) ? (T)v : fallback; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public void SetColor(string name, Color value) { properties[name] = value; }
        public Color GetColor(string name) { return Get(name, Color.white); }
        public void SetTextureOffset(string name, Vector2 value) { properties[name + "/offset"] = value; }
        public void SetTextureScale(string name, Vector2 value) { properties[name + "/scale"] = value; }
    }
    #endregion

    #region animation

    /// <summary>What an animator reports of a layer's state: here, the state the game last played.</summary>
    public struct AnimatorStateInfo
    {
        internal string stateName;
        public float normalizedTime, length;
        public int tagHash;
        public bool IsName(string name) { return stateName != null && (name == stateName || name == "Base Layer." + stateName); }
        public bool IsTag(string tag) { return Animator.StringToHash(tag) == tagHash; }
    }

    /// <summary>Keeps the parameters and the state the game sets; runs no clip.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly Dictionary<int, string> states = new Dictionary<int, string>();

        public static int StringToHash(string name)
        {
            unchecked
            {
                int h = (int)2166136261;
                foreach (char c in name ?? "") h = (h ^ c) * 16777619;
                return h;
            }
        }

        object Param(string name) { return parameters.TryGetValue(name, out object v) ? v : null; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return Param(name) is bool b && b; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        /// <summary>
        /// The trigger stays set until ResetTrigger or Rebind, whereas in Unity a transition that
        /// uses it consumes it.
        /// </summary>
        public void SetTrigger(string name) { parameters[name] = "trigger"; }
        public void ResetTrigger(string name) { parameters.Remove(name); }
        /// <summary>Host side: whether a trigger is set and not yet reset.</summary>
        public bool IsTriggerSet(string name) { return Param(name) as string == "trigger"; }

        public void Play(string stateName) { Play(stateName, -1, 0f); }
        /// <summary>
        /// Layer -1 is stored as layer 0 and normalizedTime is ignored; in Unity, -1 plays the
        /// first layer holding that state, starting at normalizedTime.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime) { states[Math.Max(0, layer)] = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            states.TryGetValue(layerIndex, out string n);
            // Length is always 1 and normalizedTime 0 here, whatever was played; Unity reports the
            // running state's real length and progress.
            return new AnimatorStateInfo { stateName = n, length = 1f };
        }
        public void Rebind() { parameters.Clear(); states.Clear(); }
    }

    /// <summary>A script on an animator state; the host calls its callbacks, as no clip runs here.</summary>
    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0f; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    [Serializable]
    public class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve() { keys = new Keyframe[0]; }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys.OrderBy(k => k.time).ToArray(); }
        /// <summary>
        /// A key at a time that already has one is still added; Unity's AddKey leaves the curve
        /// unchanged and returns -1 then.
        /// </summary>
        public int AddKey(Keyframe key)
        {
            keys = keys.Concat(new[] { key }).OrderBy(k => k.time).ToArray();
            return Array.FindIndex(keys, k => k.time == key.time);
        }
        /// <summary>Hermite interpolation between the keys, clamped at both ends.</summary>
        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            if (time >= keys[keys.Length - 1].time) return keys[keys.Length - 1].value;
            int i = 0;
            while (keys[i + 1].time < time) i++;
            Keyframe a = keys[i], b = keys[i + 1];
            float dt = b.time - a.time, t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
            return (2 * t3 - 3 * t2 + 1) * a.value + (t3 - 2 * t2 + t) * dt * a.outTangent
                 + (-2 * t3 + 3 * t2) * b.value + (t3 - t2) * dt * b.inTangent;
        }
    }
    #endregion

    #region physics
    [Flags]
    public enum RigidbodyConstraints { None = 0 }

    /// <summary>A body that keeps its values; no physics runs here.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }
    public class BoxCollider : Collider { }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public struct LayerMask
    {
        public static int NameToLayer(string layerName) { return EngineLoop.Layers.IndexOf(layerName); }
    }

    /// <summary>No physics runs here: a ray hits nothing.</summary>
    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { hitInfo = new RaycastHit(); return false; }
    }
    #endregion

    #region rendering
    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial;
        public Material[] sharedMaterials = new Material[0];
        public Material material
        {
            // Gives the shared material itself, made only when none is set, so changes reach every
            // renderer sharing it; Unity's material gives this renderer its own copy.
            get { return sharedMaterial ?? (sharedMaterial = new Material((Shader)null) { name = name }); }
            set { sharedMaterial = value; }
        }
        public Material[] materials
        {
            get { return sharedMaterials.Length > 0 ? sharedMaterials : new[] { material }; }
            set { sharedMaterials = value ?? new Material[0]; }
        }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
        public Transform[] bones = new Transform[0];
        public Transform rootBone;
    }
    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public float startDelay;
        /// <summary>
        /// startDelay is ignored and isPlaying never turns false, while Unity's turns false once
        /// the system finishes.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    /// <summary>A camera that maps points between world and viewport with a plain perspective or orthographic projection.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f, nearClipPlane = 0.3f, orthographicSize = 5f;
        public bool orthographic;
        public Rect rect = new Rect(0, 0, 1, 1);
        public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
        public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
        public float aspect { get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; } }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 v = transform.InverseTransformPoint(p);
            float h = orthographic ? orthographicSize : Math.Max(1e-6f, v.z) * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            return new Vector3(0.5f + v.x / (2 * h * aspect), 0.5f + v.y / (2 * h), v.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            float h = orthographic ? orthographicSize : p.z * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            return transform.TransformPoint(new Vector3((p.x - 0.5f) * 2 * h * aspect, (p.y - 0.5f) * 2 * h, p.z));
        }
    }

    public static class Gizmos
    {
        public static Color color = Color.white;
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
    }
    #endregion

    #region audio
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop; in Unity it turns false when a clip that does not loop
        /// reaches its end.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        /// <summary>The clips played over this source, newest last: nothing is heard here.</summary>
        public readonly List<AudioClip> oneShots = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
        public void PlayOneShot(AudioClip clip, float volumeScale) { oneShots.Add(clip); }
    }
    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
    }
    #endregion
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }
    public class MaskableGraphic : Graphic { }
    public class Text : MaskableGraphic
    {
        public string text = "";
        public Font font;
    }
    public class Image : MaskableGraphic { }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
    public class BaseRaycaster : UIBehaviour { }
    public class PhysicsRaycaster : BaseRaycaster { }
}

// Named by using lines only: an inner type keeps each namespace in the assembly.
namespace UnityEngine.iOS { internal static class Namespace { } }
namespace UnityEngine.Networking { internal static class Namespace { } }
