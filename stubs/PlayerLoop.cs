// Stand-in for the Unity engine's host side: the scene load, the player loop of fixed frames, the
// timers behind coroutines, Invoke and Destroy, the player's keys, and the plain text layout that
// prefabs and the example's scene are written in. Not a Unity API; the example and tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>Unity's fixed step: FixedUpdate runs 50 times a game second.</summary>
        public const double FrameLength = 0.02;

        public static int frameCount { get; private set; }
        public static double time { get { return frameCount * FrameLength; } }
        /// <summary>Set by Application.Quit: no frame runs after it.</summary>
        public static bool quit { get; internal set; }
        /// <summary>Exceptions that the game's callbacks threw; Unity logs them and goes on.</summary>
        public static readonly List<Exception> errors = new List<Exception>();

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<GameObject> destroying = new List<GameObject>();
        internal static KeyCode? keyDown;
        static KeyCode? pressed;
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
        static readonly HashSet<Routine> routines = new HashSet<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static long sequence;

        sealed class Timer
        {
            internal double due;
            internal long order;
            internal GameObject owner;
            internal Action action;
        }

        sealed class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
        }

        /// <summary>Clears the last scene and sets the save folder, before a scene load.</summary>
        internal static void Reset(string saveFolder)
        {
            roots.Clear(); destroying.Clear(); timers.Clear(); starting.Clear(); routines.Clear(); errors.Clear();
            frameCount = 0; quit = false; keyDown = pressed = null;
            Application.persistentDataPath = saveFolder;
            PlayerPrefs.Forget();
        }

        /// <summary>One frame: pending Start, FixedUpdate, Update, due timers, then destruction.</summary>
        public static void Frame()
        {
            if (quit) { return; }
            frameCount++;
            keyDown = pressed;
            pressed = null;
            List<MonoBehaviour> toStart = starting.ToList();
            starting.Clear();
            foreach (MonoBehaviour behaviour in toStart) { Send(behaviour, "Start"); }
            List<MonoBehaviour> active = Behaviours(roots).Where(b => b.gameObject.activeInHierarchy).ToList();
            foreach (MonoBehaviour behaviour in active) { Send(behaviour, "FixedUpdate"); }
            foreach (MonoBehaviour behaviour in active) { Send(behaviour, "Update"); }
            for (Timer next = NextDue(); next != null; next = NextDue())
            {
                timers.Remove(next);
                if (next.owner == null || !next.owner.destroyed) { next.action(); }
            }
            foreach (GameObject gone in destroying.ToList()) { Remove(gone); }
            destroying.Clear();
            keyDown = null;
        }

        /// <summary>The player's key, seen by Input.GetKeyDown during the next frame.</summary>
        public static void Press(KeyCode key) { pressed = key; }

        /// <summary>The app goes to the background (true) or comes back (false).</summary>
        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour behaviour in Behaviours(roots).ToList()) { Send(behaviour, "OnApplicationPause", paused); }
        }

        public static void Report(Exception e)
        {
            errors.Add(e);
            Console.Error.WriteLine(e);
        }

        internal static void Load(IEnumerable<GameObject> sceneRoots)
        {
            roots.AddRange(sceneRoots);
            List<MonoBehaviour> behaviours = Behaviours(roots).ToList();
            foreach (MonoBehaviour behaviour in behaviours) { Send(behaviour, "Awake"); }
            foreach (MonoBehaviour behaviour in behaviours) { Send(behaviour, "OnApplicationPause", false); }
            foreach (MonoBehaviour behaviour in behaviours) { Send(behaviour, "Start"); }
        }

        internal static void Awaken(GameObject created)
        {
            List<MonoBehaviour> behaviours = Behaviours(new[] { created }).ToList();
            foreach (MonoBehaviour behaviour in behaviours) { Send(behaviour, "Awake"); }
            starting.AddRange(behaviours);
        }

        internal static void Schedule(double delay, GameObject owner, Action action)
        {
            timers.Add(new Timer { due = time + delay, order = sequence++, owner = owner, action = action });
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        internal static void StopRoutines(MonoBehaviour owner) { routines.RemoveWhere(r => r.owner == owner); }

        /// <summary>Calls the message by name whatever its access; a missing one is skipped.</summary>
        internal static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            Type type = behaviour.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
            {
                method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
                methods[(type, message)] = method;
            }
            try { method?.Invoke(behaviour, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        static void Step(Routine routine)
        {
            bool more;
            try { more = routine.body.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more || !routines.Contains(routine))
            {
                routines.Remove(routine);
                return;
            }
            double wait = routine.body.Current is WaitForSeconds w ? w.seconds : FrameLength;
            Schedule(wait, routine.owner.gameObject, () => { if (routines.Contains(routine)) { Step(routine); } });
        }

        static Timer NextDue()
        {
            Timer next = null;
            foreach (Timer timer in timers)
            {
                if (timer.due <= time + 1e-6 && (next == null || timer.due < next.due || (timer.due == next.due && timer.order < next.order)))
                {
                    next = timer;
                }
            }
            return next;
        }

        static void Remove(GameObject gone)
        {
            if (gone.transform.parent != null) { gone.transform.SetParent(null); }
            roots.Remove(gone);
            foreach (Transform t in Tree(gone))
            {
                t.gameObject.destroyed = true;
                foreach (MonoBehaviour behaviour in t.gameObject.components.OfType<MonoBehaviour>()) { StopRoutines(behaviour); }
            }
        }

        static IEnumerable<Transform> Tree(GameObject top)
        {
            yield return top.transform;
            foreach (Transform child in top.transform.children.ToList())
            {
                foreach (Transform t in Tree(child.gameObject)) { yield return t; }
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours(IEnumerable<GameObject> tops)
        {
            return tops.ToList().SelectMany(Tree).SelectMany(t => t.gameObject.components.OfType<MonoBehaviour>());
        }
    }

    /// <summary>
    /// The plain text layout of prefabs and scenes: a line an object, its name, then after a colon
    /// the type names of its components; two more spaces of indentation make a child. Lines that
    /// start with # are comments.
    /// </summary>
    public static class Layout
    {
        public static List<GameObject> Parse(string text)
        {
            List<GameObject> tops = new List<GameObject>();
            List<GameObject> open = new List<GameObject>();
            foreach (string line in text.Split('\n'))
            {
                string item = line.Trim();
                if (item.Length == 0 || item.StartsWith("#")) { continue; }
                int depth = (line.Length - line.TrimStart().Length) / 2;
                string[] parts = item.Split(':', 2);
                GameObject gameObject = new GameObject(parts[0].Trim());
                if (parts.Length > 1)
                {
                    foreach (string type in parts[1].Split(' ', StringSplitOptions.RemoveEmptyEntries)) { gameObject.AddComponent(ComponentType(type)); }
                }
                open.RemoveRange(depth, open.Count - depth);
                if (depth == 0) { tops.Add(gameObject); }
                else { gameObject.transform.SetParent(open[depth - 1].transform); }
                open.Add(gameObject);
            }
            return tops;
        }

        static Type ComponentType(string name)
        {
            Assembly engine = typeof(Component).Assembly;
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a == engine || a.GetReferencedAssemblies().Any(r => r.Name == engine.GetName().Name))
                .SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
            return type ?? throw new ArgumentException("no component type " + name);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Loads a scene written in the layout format, with the save folder as
        /// Application.persistentDataPath: every object first, then every Awake, then
        /// OnApplicationPause(false) on each, then every Start before the first frame.
        /// </summary>
        public static void LoadScene(string layout, string saveFolder)
        {
            PlayerLoop.Reset(saveFolder);
            PlayerLoop.Load(Layout.Parse(layout));
        }
    }
}
