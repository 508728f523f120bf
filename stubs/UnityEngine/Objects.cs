// Stand-in for the Unity engine's scene objects (UnityEngine, UnityEngine.UI): a plain stand-in that
// lets the game's scripts run, not a rebuilt engine. Only the members that the scripts, the iTween
// stand-in and the host call. A parent's scale does not reach its children here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object o) => (object)o != null;

        public static void Destroy(Object obj)
        {
            if (obj is Component component) component.gameObject.components.Remove(component);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        /// <summary>Joins the running scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the method of that name, private or public, on each component that has it.</summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components.ToList()) Host.Call(component, methodName);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

        /// <summary>Turns the forward axis towards the target, with no roll.</summary>
        public void LookAt(Transform target)
        {
            var d = target.position - position;
            rotation = Quaternion.Euler(-Quaternion.Degrees(Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z))),
                Quaternion.Degrees(Math.Atan2(d.x, d.z)), 0);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Calls the method of that name, private or public, after that many seconds.</summary>
        public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Time.time + time));
    }

    /// <summary>A blank placeholder: a name and no picture.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    /// <summary>A named placeholder with no samples.</summary>
    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    /// <summary>A device stand-in: playing a clip prints its name, unless muted.</summary>
    public class AudioSource : Component
    {
        public bool mute;

        public void PlayOneShot(AudioClip clip)
        {
            if (!mute) Console.WriteLine("sound: " + clip.name);
        }
    }

    /// <summary>A 2D trigger stand-in: a circle of this radius round the object's world position.</summary>
    public class Collider2D : Component
    {
        public float radius = 0.5f;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenuAttribute : Attribute
    {
        public AddComponentMenuAttribute(string menuName) { }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}
