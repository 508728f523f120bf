// Stand-in for the Unity engine's frame loop, input, immediate GUI and scene loading (UnityEngine).
// Host is the stand-in's own call, not Unity's: the example program and the tests run frames with it.
// The pointer and GUI rectangles share one set of screen coordinates here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Empties the scene.</summary>
        public static void Clear()
        {
            objects.Clear();
            invokes.Clear();
            touching.Clear();
        }

        /// <summary>
        /// One frame of that many seconds: Start once before a behaviour's first message, then
        /// triggers, Update, due Invokes, LateUpdate and OnGUI.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds;
            Time.time += seconds;
            Send(null);
            Triggers();
            Send("Update");
            foreach (var due in invokes.Where(i => i.due <= Time.time).ToList())
            {
                invokes.Remove(due);
                Call(due.target, due.method);
            }
            Send("LateUpdate");
            Send("OnGUI");
            Input.EndFrame();
        }

        static List<T> Live<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToList();

        static void Send(string message)
        {
            foreach (var behaviour in Live<MonoBehaviour>())
            {
                if (!behaviour.gameObject.activeInHierarchy || !behaviour.gameObject.components.Contains(behaviour)) continue;
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                if (message != null) Call(behaviour, message);
            }
        }

        static void Triggers()
        {
            var colliders = Live<Collider2D>();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var d = colliders[i].transform.position - colliders[j].transform.position;
                    if (new Vector3(d.x, d.y, 0).magnitude < colliders[i].radius + colliders[j].radius) now.Add((colliders[i], colliders[j]));
                }
            var entered = now.Except(touching).ToList();
            var exited = touching.Except(now).ToList();
            touching = now;
            foreach (var (a, b) in entered) { Tell(a, b, "OnTriggerEnter2D"); Tell(b, a, "OnTriggerEnter2D"); }
            foreach (var (a, b) in exited) { Tell(a, b, "OnTriggerExit2D"); Tell(b, a, "OnTriggerExit2D"); }
        }

        static void Tell(Collider2D self, Collider2D other, string message)
        {
            foreach (var behaviour in self.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(behaviour, message, other);
        }

        /// <summary>Calls a message by name, private or public, when the target's type has it.</summary>
        internal static void Call(object target, string method, params object[] args)
        {
            var key = (target.GetType(), method);
            if (!methods.TryGetValue(key, out var info))
                methods[key] = info = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            info?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }
    }

    public static class Input
    {
        static bool pressed, released;

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButtonDown(int button) => button == 0 && pressed;

        public static bool GetMouseButtonUp(int button) => button == 0 && released;

        /// <summary>The host's call: where the pointer is in the next frame, and whether it is pressed or released in it.</summary>
        public static void SetPointer(Vector3 position, bool press, bool release)
        {
            mousePosition = position;
            pressed = press;
            released = release;
        }

        internal static void EndFrame() => pressed = released = false;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public static class GUI
    {
        public static void Box(Rect position, string text) { }

        /// <summary>True in the OnGUI of a frame whose pointer is released inside the button.</summary>
        public static bool Button(Rect position, string text) => Input.GetMouseButtonUp(0) && position.Contains(Input.mousePosition);
    }

    public static class Application
    {
        /// <summary>Scenes are not in the stand-in: this is the scene last asked for.</summary>
        public static string loadedLevelName { get; private set; }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Console.WriteLine("load scene: " + name);
        }
    }
}
