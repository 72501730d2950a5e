// Stand-in for the Unity engine, which can't be had here: only the members that src/*.cs calls,
// and the frame loop (Engine) that the stand-in player drives. One frame is 0.02 s of game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject copy = original.Copy(parent);
            copy.name = original.name + "(Clone)";
            foreach (MonoBehaviour m in copy.Tree().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
            {
                Engine.Call(m, "Awake");
            }
            return copy;
        }

        // The object goes at the end of the frame in which t seconds have passed.
        public static void Destroy(Object obj, float t)
        {
            // Only a GameObject can be destroyed here: a component fails the cast, whereas Unity
            // would remove just that component.
            Engine.doomed.Add(((GameObject)obj, Engine.frame + Engine.Frames(t)));
        }

        // Marks the root of the object's hierarchy, as Unity does.
        public static void DontDestroyOnLoad(Object target)
        {
            Transform t = (target as GameObject ?? ((Component)target).gameObject).transform;
            while (t.parent != null)
            {
                t = t.parent;
            }
            t.gameObject.keep = true;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool keep, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            Attach(new RectTransform());
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public T AddComponent<T>() where T : Component, new()
        {
            T c = Attach(new T());
            if (c is MonoBehaviour m)
            {
                Engine.Call(m, "Awake");
            }
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Matches the full name against live objects in creation order; unlike Unity, a name
        /// containing a slash is not followed as a path.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

        T Attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.components.Clear();
            foreach (Component c in components)
            {
                copy.Attach(c.Clone());
            }
            copy.transform.SetParent(parent, false);
            foreach (Transform child in transform)
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }

        internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal virtual Component Clone() => (Component)MemberwiseClone();
    }

    public class Transform : Component, IEnumerable
    {
        internal List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector2 localPosition { get; set; }
        public Vector2 localScale { get; set; } = new Vector2(1, 1);

        // The world position: the parent's plus the local one.
        public Vector2 position
        {
            // Only offsets are summed: the parent scale and rotation that Unity applies are
            // ignored.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector2 world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = world;
            }
        }

        /// <summary>
        /// Only direct children match, by exact name, whereas Unity's Transform.Find also follows
        /// slash paths.
        /// </summary>
        public Transform Find(string n) => children.FirstOrDefault(c => c.gameObject.name == n);
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        internal override Component Clone()
        {
            Transform t = (Transform)base.Clone();
            t.children = new List<Transform>();
            t.parent = null;
            return t;
        }
    }

    public class RectTransform : Transform
    {
        public Rect rect { get; set; }
    }

    public struct Rect
    {
        public float width { get; set; }
        public float height { get; set; }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##})");
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1f, 0f, 0f);
        public override string ToString() => FormattableString.Invariant($"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})");
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static float Sqrt(float f) => MathF.Sqrt(f);
    }

    public static class Time
    {
        /// <summary>
        /// Fixed, so every frame is exactly 0.02 s, unlike Unity, where this is the measured time
        /// of the last frame.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Only sets the flag and nothing ever clears it, whereas Unity stops playing at the end of
        /// a clip that does not loop.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public static class Resources
    {
        // Finds a file under Resources/ beside the build whose path without extension is path.
        public static T Load<T>(string path) where T : Object, new()
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            bool found = Directory.Exists(dir) && Directory.GetFiles(dir, Path.GetFileName(path) + ".*").Length > 0;
            // Looks on disk beside the build rather than in packed assets, and the object it
            // returns carries nothing but a name.
            return found ? new T { name = Path.GetFileName(path) } : null;
        }
    }

    public static class Application
    {
        public static event Action quitting;
        /// <summary>
        /// Only raises quitting, and the process keeps running until the player sees done; a Unity
        /// build would exit.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    // The frame loop: Start once, then FixedUpdate and Update on every live MonoBehaviour, then the
    // coroutines that are due, then the objects whose Destroy time has come.
    public static class Engine
    {
        public static int frame;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<(GameObject, int)> doomed = new List<(GameObject, int)>();
        static List<(MonoBehaviour, IEnumerator, int)> routines = new List<(MonoBehaviour, IEnumerator, int)>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        public static void Reset()
        {
            frame = 0;
            objects.Clear();
            doomed.Clear();
            routines.Clear();
            started.Clear();
            EventSystems.EventSystem.current = new EventSystems.EventSystem();
        }

        public static int Frames(float seconds) => (int)Math.Ceiling(seconds / 0.02 - 1e-6);

        public static void Frame()
        {
            Flush();
            List<MonoBehaviour> live = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour m in live.Where(started.Add))
            {
                Call(m, "Start");
            }
            live.ForEach(m => Call(m, "FixedUpdate"));
            live.ForEach(m => Call(m, "Update"));
            foreach (var (m, routine, due) in routines.ToList())
            {
                if (m.gameObject.destroyed || due <= frame)
                {
                    routines.Remove((m, routine, due));
                    if (!m.gameObject.destroyed)
                    {
                        Catch(() => Step(m, routine));
                    }
                }
            }
            frame++;
            Flush();
        }

        internal static void Step(MonoBehaviour m, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((m, routine, frame + (routine.Current is WaitForSeconds w ? Frames(w.seconds) : 1)));
            }
        }

        internal static void Call(MonoBehaviour m, string method)
        {
            MethodInfo f = m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null && !m.gameObject.destroyed)
            {
                Catch(() => f.Invoke(m, null));
            }
        }

        // A script's exception is logged and the game goes on, as in Unity.
        public static void Catch(Action a)
        {
            try
            {
                a();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.GetBaseException());
            }
        }

        internal static void Remove(GameObject o)
        {
            foreach (GameObject g in o.Tree().ToList())
            {
                g.destroyed = true;
                objects.Remove(g);
            }
            o.transform.SetParent(null, false);
        }

        static void Flush()
        {
            foreach (var (o, due) in doomed.Where(d => d.Item2 <= frame).ToList())
            {
                doomed.Remove((o, due));
                Remove(o);
            }
        }
    }
}
