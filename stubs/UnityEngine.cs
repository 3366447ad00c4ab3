// Stand-in for the Unity engine (UnityEngine), which no registry serves: only the members that the
// game's scripts call, doing the work those calls imply. The host's side (scene load, frames, input)
// is in PlayerLoop.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Copies the object tree under parent and runs the copies' Awake.</summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject copy = original.Copy();
            copy.name = original.name + "(Clone)";
            copy.transform.SetParent(parent);
            PlayerLoop.Awaken(copy);
            return copy;
        }

        /// <summary>Removes the object at the end of the frame, or t game seconds later.</summary>
        public static void Destroy(GameObject obj, float t = 0f)
        {
            // Unity's Destroy takes any Object, such as a single component, but this one takes
            // only a GameObject.
            if (t <= 0f) { PlayerLoop.destroying.Add(obj); }
            else { PlayerLoop.Schedule(t, obj, () => PlayerLoop.destroying.Add(obj)); }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            // Each object here starts with a RectTransform as its first component, which the
            // transform property reads at index 0; Unity gives a new GameObject a plain Transform.
            AddComponent(typeof(RectTransform));
        }

        GameObject() { }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get
            {
                Transform parent = transform.parent;
                return active && (parent != null ? parent.gameObject.activeInHierarchy : PlayerLoop.roots.Contains(this));
            }
        }

        public void SetActive(bool value) { active = value; }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>A root object's name, or a path from it; active objects only.</summary>
        public static GameObject Find(string name)
        {
            // A name without a slash is matched against root objects only, and a path must begin
            // at a root, as in Find("Canvas/Menu"), which goes on through Transform.Find; Unity's
            // GameObject.Find matches a name without a slash at any depth of the hierarchy.
            string[] parts = name.Split('/', 2);
            GameObject root = PlayerLoop.roots.FirstOrDefault(g => g.name == parts[0]);
            Transform found = root == null ? null : parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
            return found != null && found.gameObject.activeInHierarchy ? found.gameObject : null;
        }

        internal GameObject Copy()
        {
            GameObject copy = new GameObject { name = name, active = active };
            foreach (Component component in components) { copy.components.Add(component.Clone(copy)); }
            foreach (Transform child in transform.children) { child.gameObject.Copy().transform.SetParent(copy.transform); }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        /// <summary>A new instance carrying the set values, for Instantiate.</summary>
        internal virtual Component Clone(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public Vector3 position { get; set; }
        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        /// <summary>A child by name, or a path through children; inactive ones too.</summary>
        public Transform Find(string n)
        {
            Transform found = this;
            foreach (string part in n.Split('/'))
            {
                found = found.children.FirstOrDefault(c => c.name == part);
                if (found == null) { return null; }
            }
            return found;
        }

        internal override Component Clone(GameObject owner)
        {
            Transform copy = (Transform)base.Clone(owner);
            copy.children = new List<Transform>();
            copy.parent = null;
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) { PlayerLoop.StartRoutine(this, routine); }

        /// <summary>Stops this behaviour's coroutines, also the one that calls it.</summary>
        public void StopAllCoroutines() { PlayerLoop.StopRoutines(this); }

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.Schedule(time, gameObject, () => PlayerLoop.Send(this, methodName));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.Schedule(time, gameObject, () =>
            {
                InvokeRepeating(methodName, repeatRate, repeatRate);
                PlayerLoop.Send(this, methodName);
            });
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class HideInInspectorAttribute : Attribute { }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>maxExclusive is never returned.</summary>
        public static int Range(int minInclusive, int maxExclusive) { return random.Next(minInclusive, maxExclusive); }

        /// <summary>Both ends can be returned.</summary>
        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (float)(random.Next() / (double)(int.MaxValue - 1)) * (maxInclusive - minInclusive);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        /// <summary>The save folder, set by the host when it loads the scene.</summary>
        public static string persistentDataPath { get; internal set; }

        public static void Quit() { PlayerLoop.quit = true; }
    }

    /// <summary>Kept in PlayerPrefs.txt in the save folder: a line a key, "key=value".</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            int i = line.IndexOf('=');
                            if (i > 0) { prefs[line.Substring(0, i)] = line.Substring(i + 1); }
                        }
                    }
                }
                return prefs;
            }
        }

        internal static void Forget() { prefs = null; }

        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }

        public static string GetString(string key) { return Prefs.TryGetValue(key, out string value) ? value : ""; }

        public static void SetString(string key, string value)
        {
            Prefs[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            // The whole file is rewritten on every SetString, so each value is on disk at once;
            // Unity keeps changes in memory until PlayerPrefs.Save or the application quits.
            File.WriteAllLines(FilePath, Prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    /// <summary>Prefabs: the layout file Resources/&lt;path&gt;.txt beside the build output.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? Layout.Parse(File.ReadAllText(file))[0] as T : null;
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        /// <summary>True during the one frame after the host passes the key in.</summary>
        public static bool GetKeyDown(KeyCode key) { return PlayerLoop.keyDown == key; }
    }

    public enum ScreenOrientation { Portrait }

    public static class Screen
    {
        /// <summary>
        /// These only store the value; in Unity, setting them rotates the device screen or limits
        /// its autorotation, while here nothing reads them.
        /// </summary>
        public static ScreenOrientation orientation { get; set; }
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction call in listeners.ToList()) { call(); } }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in listeners.ToList()) { call(arg0); } }
    }
}

namespace AOT
{
    /// <summary>Marks the ad SDK's callbacks; nothing reads it here.</summary>
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        /// <summary>
        /// The type argument is ignored, like the attribute itself; in Unity's AOT builds it names
        /// the delegate type of a callback from native code.
        /// </summary>
        public MonoPInvokeCallbackAttribute(Type type) { }
    }
}
