// Stand-in for UnityEngine's GameObject: a named, tagged node holding components, the first of
// which is always its Transform. Activation and component adds drive the lifecycle messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        private bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            Engine.Register(this);
            Engine.Attach(this, new Transform());
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type type in components)
            {
                AddComponent(type);
            }
        }

        /// <summary>
        /// Any string is accepted as a tag in this stub, unlike Unity, which throws when the tag is
        /// not defined in the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = transform.parent;
                return active && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        /// <summary>True for a registered asset (prefab) and everything under it.</summary>
        internal bool IsAsset
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    if (t.gameObject.isAsset)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public void SetActive(bool value)
        {
            if (value == active)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            active = value;
            Engine.ActivationChanged(this, wasActive);
        }

        /// <summary>Sets activeSelf without any message (used while copying).</summary>
        internal void SetActiveSilently(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                return Engine.ReplaceTransform(this, componentType);
            }
            Component component = Engine.CreateComponent(this, componentType);
            Engine.ComponentAdded(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            // A destroyed object gives null here, and GetComponents below gives an empty array,
            // unlike Unity, which throws a MissingReferenceException when a destroyed GameObject
            // is used.
            if (destroyed)
            {
                return null;
            }
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            if (!destroyed)
            {
                foreach (Component c in components)
                {
                    if (c is T match)
                    {
                        found.Add(match);
                    }
                }
            }
            return found.ToArray();
        }

        /// <summary>Depth first over this object and its children, active objects only.</summary>
        public T GetComponentInChildren<T>()
        {
            if (destroyed || !activeInHierarchy)
            {
                return default;
            }
            T own = GetComponent<T>();
            if (own != null)
            {
                return own;
            }
            foreach (Transform child in transform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default;
        }

        /// <summary>Depth first over this object and its children, active objects only.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            CollectInChildren(found);
            return found.ToArray();
        }

        private void CollectInChildren<T>(List<T> found)
        {
            if (destroyed || !activeInHierarchy)
            {
                return;
            }
            found.AddRange(GetComponents<T>());
            foreach (Transform child in transform.children)
            {
                child.gameObject.CollectInChildren(found);
            }
        }

        /// <summary>This object, then its parents, active objects only.</summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null && !destroyed; t = t.parent)
            {
                T found = t.gameObject.activeInHierarchy ? t.gameObject.GetComponent<T>() : default;
                if (found != null)
                {
                    return found;
                }
            }
            return default;
        }

        /// <summary>Calls methodName on every MonoBehaviour of this object that has it.</summary>
        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour behaviour && !behaviour.destroyed)
                {
                    received |= Messages.Send(behaviour, methodName, value, true);
                }
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }
    }
}
