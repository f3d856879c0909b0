// Stand-in for the game engine's core (UnityEngine): objects, components, transforms, the
// behaviours' coroutines and the small services the scripts call. It is no engine: it only lets the
// game's scripts run in a console, with the player loop in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        public virtual string name { get => objectName; set => objectName = value; }
        internal virtual bool alive => true;
        public static implicit operator bool(Object o) => o is not null && o.alive;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal string scene;
        internal bool destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.Register(this);
        }

        internal override bool alive => !destroyed;
        public Transform transform { get; }
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Only a flag changes here, while Unity also runs OnEnable or OnDisable on the object's
        /// behaviours.
        /// </summary>
        public void SetActive(bool value) => active = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            // As the engine's serializer does, every public list or array field left null gets an empty one.
            foreach (var field in typeof(T).GetFields().Where(f => !f.IsStatic && f.GetValue(component) == null))
            {
                if (field.FieldType.IsArray)
                    field.SetValue(component, Array.CreateInstance(field.FieldType.GetElementType(), 0));
                else if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>))
                    field.SetValue(component, Activator.CreateInstance(field.FieldType));
            }
            components.Add(component);
            if (component is MonoBehaviour behaviour) Engine.behaviours.Add(behaviour);
            return component;
        }

        /// <summary>The first active object with that name, or whose path ends with "a/b/c".</summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            return Engine.objects.FirstOrDefault(go => EndsWith(go.transform, names) && go.activeInHierarchy);
        }

        static bool EndsWith(Transform t, string[] names)
        {
            for (int i = names.Length - 1; i >= 0; i--, t = t.parent)
                if (t == null || t.name != names[i]) return false;
            return true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool alive => gameObject;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        /// <summary>Depth first from this object; objects inactive in the hierarchy are skipped unless asked for.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            void Visit(Transform t)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) return;
                found.AddRange(t.gameObject.components.OfType<T>());
                foreach (Transform child in t) Visit(child);
            }
            Visit(transform);
            return found.ToArray();
        }
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public Vector3 position
        {
            // Parent positions are simply added, so unlike Unity, the parent's rotation and
            // localScale play no part.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public void Translate(Vector3 translation) => position += translation;
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public sealed class HideInInspector : Attribute { }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction { internal bool done; }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string sceneName;
        internal bool unload;
        public bool isDone { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0f, 0f, 0f);
        public static Vector3 right => new Vector3(1f, 0f, 0f);
        public static Vector3 left => new Vector3(-1f, 0f, 0f);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        // As the engine's, equality allows a tiny difference.
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0f, 1f);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 delta = target - current;
            float distance = delta.magnitude;
            return distance <= maxDistanceDelta || distance == 0f ? target : current + delta * (maxDistanceDelta / distance);
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0f, 1f);
        public static int Max(int a, int b) => a > b ? a : b;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color black => new Color(0f, 0f, 0f);
    }

    public static class Time
    {
        public static float deltaTime => Engine.FrameSeconds;
        /// <summary>
        /// This gives the same value as deltaTime, where Unity gives a smoothed average over recent
        /// frames.
        /// </summary>
        public static float smoothDeltaTime => Engine.FrameSeconds;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static void InitState(int seed) => generator = new System.Random(seed);
        public static int Range(int minInclusive, int maxExclusive) => maxExclusive <= minInclusive ? minInclusive : generator.Next(minInclusive, maxExclusive);
        /// <summary>
        /// This never reaches 1, because NextDouble excludes it, while Unity's Random.value can
        /// return 1.
        /// </summary>
        public static float value => (float)generator.NextDouble();
    }

    public static class Input
    {
        internal static bool held, heldBefore;
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Only button 0 can ever read as held, while Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && held && !heldBefore;
    }

    /// <summary>An orthographic camera on a 1080x1920 screen.</summary>
    public sealed class Camera : Behaviour
    {
        /// <summary>
        /// The screen size is fixed here, unlike Unity, where each camera reads pixelWidth and
        /// pixelHeight from the actual screen.
        /// </summary>
        public const float pixelWidth = 1080f, pixelHeight = 1920f;
        public float orthographicSize = 5f;
        /// <summary>
        /// This takes the first camera found on an active object, while Unity returns the first
        /// enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            float unitsPerPixel = 2f * orthographicSize / pixelHeight;
            Vector3 p = transform.position;
            return new Vector3(p.x + (screen.x - pixelWidth / 2f) * unitsPerPixel, p.y + (screen.y - pixelHeight / 2f) * unitsPerPixel, p.z + screen.z);
        }
    }

    public sealed class Sprite : Object
    {
        public Sprite(string name) => this.name = name;
    }

    public sealed class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public sealed class AudioClip : Object
    {
        public AudioClip(string name) => this.name = name;
    }

    public sealed class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            // The stub prints the clip's name instead of playing it, and only while
            // AudioListener.volume is above zero; Unity plays the clip regardless, silently at
            // zero volume.
            if (AudioListener.volume > 0f) Engine.Print("sound: " + clip?.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class Application
    {
        public static void OpenURL(string url) => Engine.Print("open: " + url);
        public static void Quit() => Engine.quit = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print(message?.ToString());
    }

    public static class Resources
    {
        /// <summary>One sprite per file of Resources/PATH beside the program, in name order, named after the file.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            // A Sprite is built for every file whatever T is asked for, where Unity loads the
            // assets of type T found under Resources.
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (!Directory.Exists(folder)) return new T[0];
            return Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => (T)(Object)new Sprite(Path.GetFileNameWithoutExtension(f))).ToArray();
        }
    }

    /// <summary>Key-value store kept in PlayerPrefs.txt in the working directory.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static readonly Dictionary<string, string> values = Load();

        static Dictionary<string, string> Load()
        {
            var loaded = new Dictionary<string, string>();
            if (File.Exists(FileName))
                foreach (string line in File.ReadAllLines(FileName))
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0) loaded[line.Substring(0, tab)] = line.Substring(tab + 1);
                }
            return loaded;
        }

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void SetInt(string key, int value) => values[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void SetFloat(string key, float value) => values[key] = value.ToString("R", CultureInfo.InvariantCulture);
        public static void SetString(string key, string value) => values[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out string v) ? v : defaultValue;
        public static void DeleteAll() => values.Clear();
        /// <summary>
        /// The file is written only here, while Unity also saves on quit by itself.
        /// </summary>
        public static void Save() => File.WriteAllLines(FileName, values.Select(kv => kv.Key + "\t" + kv.Value));
    }
}
