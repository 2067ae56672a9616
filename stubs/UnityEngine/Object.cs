// Stand-in for the Unity engine: its object model (objects, components, the lifecycle messages that the engine
// sends to scripts). No physics, rendering or input.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static implicit operator bool(Object obj)
        {
            // Only a null reference is false here; in Unity a destroyed object also converts to
            // false.
            return !ReferenceEquals(obj, null);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public bool activeSelf { get; private set; }

        /// <summary>Sends OnEnable or OnDisable (and Awake on the first activation) when the state changes.</summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            foreach (MonoBehaviour b in Components<MonoBehaviour>())
            {
                if (value)
                    b.Activate();
                else if (b.enabled)
                    b.Send("OnDisable", null);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            MonoBehaviour b = component as MonoBehaviour;
            if (activeSelf && b != null)
                b.Activate();
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        internal T[] Components<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>Calls the named method, private ones too, on each script of this object that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // Silently skips when no script has the method, while Unity's default options log an
            // error for a message with no receiver.
            foreach (MonoBehaviour b in Components<MonoBehaviour>())
                b.Send(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public override string name { get { return gameObject.name; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>This object's components of type T, then those of its children, depth first.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>(gameObject.Components<T>());
            foreach (Transform child in transform.children)
                found.AddRange(child.GetComponentsInChildren<T>());
            return found.ToArray();
        }
    }

    public class Transform : Component
    {
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform parent)
        {
            // Only appends to the parent's child list: unlike Unity, it neither leaves a previous
            // parent nor changes the child's own parent.
            parent.children.Add(this);
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here: in Unity, setting enabled on an active object sends OnEnable or
        /// OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        bool awoken, started;

        internal void Activate()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake", null);
            }
            if (enabled)
                Send("OnEnable", null);
        }

        internal void Tick()
        {
            if (!started)
            {
                started = true;
                Send("Start", null);
            }
            Send("Update", null);
        }

        internal void Send(string message, object value)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(routine);
        }
    }
}
