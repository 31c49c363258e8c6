// Stands in for the Unity engine: objects, their components and the scripts on them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = original.Copy(null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(GameObject obj)
        {
            Engine.Doomed.Add(obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool activeSelf = true;

        // Like Unity, a new object is made in the scene that is loading or playing.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public GameObject gameObject => this;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }

        internal GameObject Copy(Transform parent)
        {
            var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.transform.position = transform.position;
            if (parent != null) copy.transform.SetParent(parent);
            foreach (var component in components.Where(c => !(c is Transform)))
                copy.components.Add(component.CopyTo(copy));
            foreach (var child in transform.children)
                child.gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            var found = GetComponent<T>();
            foreach (var child in transform.children)
                if (found == null) found = child.GetComponentInChildren<T>();
            return found;
        }

        internal Component CopyTo(GameObject owner)
        {
            // This is a shallow copy: fields that point at objects inside the original prefab
            // still point at the original, unlike Unity, which redirects such references to the
            // matching parts of the clone.
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            if (copy is MonoBehaviour script) script.started = false;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Transform Find(string name)
        {
            // Only a direct child with this exact name is found, unlike Unity, which also takes a
            // path such as "a/b".
            return children.FirstOrDefault(c => c.gameObject.name == name);
        }

        public void SetParent(Transform newParent)
        {
            // The old parent keeps this child in its list, and a null parent throws here, unlike
            // Unity, which moves the child and accepts null to unparent it.
            parent = newParent;
            newParent.children.Add(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.Invokes.Add((this, methodName, Time.time + time));
        }

        // Unity calls a script's messages (Start, Update, ...) by name, private or not.
        internal void Call(string message, params object[] args)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
        }
    }
}
