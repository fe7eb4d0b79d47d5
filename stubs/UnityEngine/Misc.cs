// Stand-in for small UnityEngine types: assets (Sprite, TextAsset, AudioClip, Material), audio components,
// Random, Input, Event, attributes. Data only, nothing is rendered or played.
using System;
using System.Text;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class Sprite : Object
    {
        public Sprite() { }
        internal Sprite(string name) { m_Name = name ?? ""; }
        public Rect rect { get; internal set; } = new Rect(0f, 0f, 100f, 100f);
        public Rect textureRect { get { return rect; } }
        public Vector2 pivot { get; internal set; } = new Vector2(50f, 50f);
        /// <summary>
        /// Fixed at 100 for every sprite in this stub, whereas Unity reports the value the sprite
        /// was imported or created with.
        /// </summary>
        public float pixelsPerUnit { get { return 100f; } }
    }

    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(string name, byte[] bytes) { m_Name = name ?? ""; m_Bytes = bytes ?? new byte[0]; }
        public byte[] bytes { get { return m_Bytes; } }
        public string text
        {
            get
            {
                int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
            }
        }
        public override string ToString() { return text; }
    }


    public class Material : Object
    {
    }

    public class AudioClip : Object
    {
        public AudioClip() { }
        internal AudioClip(string name) { m_Name = name ?? ""; }
        public float length { get; internal set; }
        /// <summary>
        /// samples, channels and frequency are fixed values here, while Unity reports them from the
        /// clip's actual audio data.
        /// </summary>
        public int samples { get { return 0; } }
        public int channels { get { return 1; } }
        public int frequency { get { return 44100; } }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool mute { get; set; }
        public float time { get; set; }
        public bool isPlaying { get; private set; }
        /// <summary>
        /// No sound is played. isPlaying only becomes true when a clip is assigned, and it stays
        /// true until Stop or Pause because nothing ends playback.
        /// </summary>
        public void Play() { isPlaying = clip != null; }
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { Play(); }
        /// <summary>
        /// Both PlayOneShot overloads are empty, so isPlaying is left unchanged, whereas Unity
        /// plays the clip once.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void UnPause() { isPlaying = clip != null; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public sealed class Canvas : Behaviour
    {
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public bool pixelPerfect { get; set; }
        public bool isRootCanvas { get { return ReferenceEquals(transform.parent, null) || transform.parent.GetComponentInParent<Canvas>() == null; } }
        public Canvas rootCanvas { get { Canvas c = this; for (Transform t = transform.parent; !ReferenceEquals(t, null); t = t.parent) { Canvas p = (Canvas)t.gameObject.Find(typeof(Canvas)); if (!ReferenceEquals(p, null)) c = p; } return c; } }
        /// <summary>
        /// Empty here, while Unity forces a layout and canvas update.
        /// </summary>
        public static void ForceUpdateCanvases() { }
    }

    public static class Random
    {
        static System.Random s_Rng = new System.Random();

        public static void InitState(int seed) { s_Rng = new System.Random(seed); }
        public static int seed { set { InitState(value); } }
        public static int Range(int minInclusive, int maxExclusive) { return maxExclusive <= minInclusive ? minInclusive : s_Rng.Next(minInclusive, maxExclusive); }
        public static float Range(float minInclusive, float maxInclusive) { return minInclusive + (float)s_Rng.NextDouble() * (maxInclusive - minInclusive); }
        public static float value { get { return (float)s_Rng.NextDouble(); } }
        public static Vector2 insideUnitCircle
        {
            get
            {
                double a = s_Rng.NextDouble() * Math.PI * 2, r = Math.Sqrt(s_Rng.NextDouble());
                return new Vector2((float)(Math.Cos(a) * r), (float)(Math.Sin(a) * r));
            }
        }
    }

    /// <summary>
    /// Every query returns false or zero, and mousePosition only holds what is assigned to it.
    /// Unity reads the actual keyboard and mouse state.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
        public static bool anyKey { get { return false; } }
        public static bool anyKeyDown { get { return false; } }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static bool GetKeyDown(string name) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetKeyUp(KeyCode key) { return false; }
        public static bool GetKey(KeyCode key) { return false; }
        public static bool GetKey(string name) { return false; }
        public static float GetAxis(string axisName) { return 0f; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
    }

    public class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = "";
    }

    public enum EventType { MouseDown = 0, MouseUp = 1, MouseDrag = 3, KeyDown = 4, KeyUp = 5, Repaint = 7, Layout = 8 }

    public sealed class Event
    {
        /// <summary>
        /// Always null in this stub, whereas Unity gives the event being processed during OnGUI.
        /// </summary>
        public static Event current { get { return null; } }
        public EventType type { get; set; }
        public Vector2 mousePosition { get; set; }
    }

    // ---- attributes ----
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { componentMenu = menuName; }
        public AddComponentMenu(string menuName, int order) { componentMenu = menuName; componentOrder = order; }
        public string componentMenu { get; private set; }
        public int componentOrder { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public abstract class PropertyAttribute : Attribute
    {
        public int order { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class RangeAttribute : PropertyAttribute
    {
        public readonly float min;
        public readonly float max;
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public enum RuntimeInitializeLoadType { AfterSceneLoad = 0, BeforeSceneLoad = 1, AfterAssembliesLoaded = 2, BeforeSplashScreen = 3, SubsystemRegistration = 4 }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeOnLoadMethodAttribute() { loadType = RuntimeInitializeLoadType.AfterSceneLoad; }
        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType) { this.loadType = loadType; }
        public RuntimeInitializeLoadType loadType { get; private set; }
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName) { this.oldName = oldName; }
        public string oldName { get; private set; }
    }
}
