// Stand-in for the Unity engine: the scene, the frame loop, level loading, input and the
// application. Engine holds the few members the host (play/) needs to drive it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The live objects of the scene, oldest first; prefabs are not among them.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>The builders of the levels, by level name.</summary>
        public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
        /// <summary>What the GUI drew in the last frame.</summary>
        public static readonly List<Drawn> drawn = new List<Drawn>();
        public static int frameCount;
        public static bool quit;
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static string pendingLevel;
        static readonly Dictionary<(Type, string), Action<MonoBehaviour, object>> callbacks = new Dictionary<(Type, string), Action<MonoBehaviour, object>>();

        /// <summary>Empties the scene and the engine's state, for a new run.</summary>
        public static void Reset()
        {
            objects.Clear();
            destroyed.Clear();
            drawn.Clear();
            levels.Clear();
            pendingLevel = null;
            frameCount = 0;
            quit = false;
            Random.rng = new System.Random(0);
            Physics.touching.Clear();
            Input.Feed(0, 0);
            Input.Feed(0, 0);
        }

        /// <summary>The components of that type on the live objects.</summary>
        internal static IEnumerable<T> All<T>() => objects.SelectMany(o => o.components).OfType<T>();

        /// <summary>Takes an object out of the scene to be copied by Instantiate.</summary>
        public static GameObject Prefab(GameObject obj)
        {
            objects.Remove(obj);
            return obj;
        }

        /// <summary>Every object not kept by DontDestroyOnLoad goes, then the level's builder runs.</summary>
        public static void Load(string level)
        {
            objects.RemoveAll(o => !o.keep);
            Application.loadedLevelName = level;
            levels[level]();
        }

        public static void Frame()
        {
            frameCount++;
            List<MonoBehaviour> scripts = All<MonoBehaviour>().ToList();
            foreach (MonoBehaviour s in scripts.Where(s => !s.started))
            {
                s.started = true;
                Call(s, "Start");
            }
            Physics.Step();
            foreach (MonoBehaviour s in scripts)
                Call(s, "Update");
            drawn.Clear();
            for (int i = 0; i < scripts.Count; i++)
            {
                GUI.Begin(i == 0);
                Call(scripts[i], "OnGUI");
            }
            foreach (Object o in destroyed)
                Remove(o);
            destroyed.Clear();
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                Load(level);
            }
        }

        static void Remove(Object o)
        {
            if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                return;
            }
            GameObject g = (GameObject)o;
            objects.Remove(g);
            g.transform.parent = null;
            foreach (Transform child in g.transform.children.ToList())
                Remove(child.gameObject);
        }

        /// <summary>Sends a callback, found by name, to every script on the object.</summary>
        internal static void Send(GameObject target, string name, object arg)
        {
            foreach (MonoBehaviour s in target.components.OfType<MonoBehaviour>().ToList())
                Call(s, name, arg);
        }

        /// <summary>An exception from a script is printed, and the frame goes on.</summary>
        static void Call(MonoBehaviour s, string name, object arg = null)
        {
            if (!callbacks.TryGetValue((s.GetType(), name), out Action<MonoBehaviour, object> call))
                callbacks[(s.GetType(), name)] = call = Compile(s.GetType(), name);
            try
            {
                call?.Invoke(s, arg);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }

        /// <summary>The script's method of that name as a delegate, or null where it has none.</summary>
        static Action<MonoBehaviour, object> Compile(Type type, string name)
        {
            MethodInfo m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == name);
            if (m == null)
                return null;
            var script = Expression.Parameter(typeof(MonoBehaviour));
            var arg = Expression.Parameter(typeof(object));
            var args = m.GetParameters().Select(p => Expression.Convert(arg, p.ParameterType));
            return Expression.Lambda<Action<MonoBehaviour, object>>(Expression.Call(Expression.Convert(script, type), m, args), script, arg).Compile();
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>Loaded at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.pendingLevel = name;

        public static void Quit() => Engine.quit = true;
    }

    /// <summary>
    /// The game's input settings. Keys go by Unity's names ("w", "space", "left shift"); the mouse
    /// buttons are "mouse 0" and "mouse 1".
    /// </summary>
    public static class Input
    {
        static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
        static readonly Dictionary<string, string[]> buttons = new Dictionary<string, string[]>
        {
            ["Jump"] = new[] { "space" },
            ["SkillMenu"] = new[] { "m", "mouse 1" },
            ["CreateBox"] = new[] { "f" },
            ["HoldBox"] = new[] { "e" },
            ["BoxRaise"] = new[] { "left shift" },
        };

        public static Vector3 mousePosition;

        /// <summary>The host's input for the next frame: the mouse from the top left and the keys held.</summary>
        public static void Feed(float x, float y, params string[] keys)
        {
            before = held;
            held = new HashSet<string>(keys);
            mousePosition = new Vector3(x, Screen.height - y, 0);
        }

        public static float GetAxis(string name) => name == "Horizontal"
            ? (GetKey("d") ? 1 : 0) - (GetKey("a") ? 1 : 0)
            : (GetKey("w") ? 1 : 0) - (GetKey("s") ? 1 : 0);

        public static bool GetButton(string name) => buttons[name].Any(GetKey);
        public static bool GetButtonDown(string name) => buttons[name].Any(GetKeyDown);
        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => held.Contains(name) && !before.Contains(name);
    }
}
