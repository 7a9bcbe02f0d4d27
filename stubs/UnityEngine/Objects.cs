// Plain stand-in of the Unity engine (UnityEngine), not the engine: the object model that the game's
// scripts use. EngineHost runs the lifecycle; only the members the project calls are here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>Destroys the object and its children at once; OnDisable runs where they were active.</summary>
        public static void Destroy (Object obj)
        {
            // Only a GameObject can be destroyed here, because the cast throws for a Component. In
            // Unity, destroying a Component removes it from its object, and the destruction waits
            // until the end of the frame.
            var root = (GameObject)obj;
            var all = EngineHost.objects.Where (g => g.IsUnder (root)).ToList ();
            foreach (var g in all.Where (g => g.activeInHierarchy).ToList ()) {
                EngineHost.Enable (g, false);
            }
            foreach (var g in all) {
                g.destroyed = true;
                g.components.ForEach (c => c.destroyed = true);
                EngineHost.objects.Remove (g);
            }
        }

        public static void DontDestroyOnLoad (Object target)
        {
            ((GameObject)target).keep = true;
        }

        public static T FindObjectOfType<T> () where T : Object
        {
            return EngineHost.objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components).OfType<T> ().FirstOrDefault ();
        }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator == (Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
        }

        public static bool operator != (Object a, Object b) => !(a == b);
        public override bool Equals (object other) => other is Object o && this == o;
        public override int GetHashCode () => base.GetHashCode ();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component> ();
        internal bool keep;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject => this;

        public GameObject (string name)
        {
            this.name = name;
            AddComponent<Transform> ();
            EngineHost.objects.Add (this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        internal bool IsUnder (GameObject root)
        {
            for (var t = transform; t is not null; t = t.parent) {
                if (ReferenceEquals (t.gameObject, root)) return true;
            }
            return false;
        }

        public void SetActive (bool value)
        {
            var under = EngineHost.objects.Where (g => g.IsUnder (this)).ToList ();
            var was = under.Where (g => g.activeInHierarchy).ToList ();
            active = value;
            foreach (var g in under.Where (g => g.activeInHierarchy != was.Contains (g))) {
                EngineHost.Enable (g, g.activeInHierarchy);
            }
        }

        /// <summary>A Transform-derived component, such as RectTransform, takes the place of the transform.</summary>
        public T AddComponent<T> () where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is Transform t) {
                components.Remove (transform);
                transform = t;
            }
            components.Add (component);
            if (activeInHierarchy && !EngineHost.loading) {
                EngineHost.Wake (component);
            }
            return component;
        }

        public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

        /// <summary>
        /// This matches the whole name only. Unity's GameObject.Find also treats a name containing
        /// '/' as a path through the hierarchy.
        /// </summary>
        public static GameObject Find (string name) => EngineHost.objects.FirstOrDefault (g => g.name == name && g.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag (string tag) => EngineHost.objects.Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();

        /// <summary>Calls the named method, public or not, on each of the object's components.</summary>
        public void SendMessage (string methodName, object value = null)
        {
            foreach (var c in components.ToList ()) {
                EngineHost.Call (c, methodName, value is null ? new object[0] : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T> () => gameObject.GetComponent<T> ();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Calls the named method once that much game time has passed.</summary>
        public void Invoke (string methodName, float time)
        {
            EngineHost.timers.Add ((Time.time + time, this, methodName));
        }

        /// <summary>
        /// This writes to the console, whereas Unity's print logs through Debug.Log.
        /// </summary>
        public static void print (object message) => Console.WriteLine (message);
    }

    public abstract class StateMachineBehaviour : Object
    {
    }

    public class SerializeField : Attribute { }

    public class HideInInspector : Attribute { }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu (string menuName) { }
    }
}

namespace UnityEngine.EventSystems
{
}
