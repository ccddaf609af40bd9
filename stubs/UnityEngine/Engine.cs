// Part of the engine stand-in (not Unity API): the object registry and the lifecycle rules -
// waking (Awake/OnEnable), OnEnable/OnDisable on activation changes, destroying (OnDisable,
// OnDestroy), timers, and the quiet mode used while the host loads a scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class Engine
    {
        /// <summary>Every GameObject and component that exists, live or asset, in creation order.</summary>
        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();

        /// <summary>Scaled time since Reset, in seconds (Time.time is this as a float).</summary>
        internal static double clock;

        /// <summary>True between EngineHost.BeginLoad and EndLoad: no messages at all.</summary>
        internal static bool loading;

        /// <summary>The object a component being constructed belongs to (read by Component's constructor).</summary>
        [ThreadStatic]
        internal static GameObject constructingFor;

        private static readonly List<Object> pendingDestroys = new List<Object>();
        private static readonly List<(double due, Action action)> timers = new List<(double, Action)>();

        internal static void Register(GameObject go)
        {
            gameObjects.Add(go);
        }

        internal static void Attach(GameObject go, Component component)
        {
            component.owner = go;
            go.components.Add(component);
            components.Add(component);
        }

        internal static Component CreateComponent(GameObject go, Type type)
        {
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                throw new ArgumentException("Cannot add component of type " + type.Name);
            }
            GameObject previous = constructingFor;
            constructingFor = go;
            try
            {
                Component component = (Component)Activator.CreateInstance(type, true);
                Attach(go, component);
                return component;
            }
            finally
            {
                constructingFor = previous;
            }
        }

        /// <summary>Swaps go's Transform for one of the given type, keeping its place, values and children.</summary>
        internal static Transform ReplaceTransform(GameObject go, Type type)
        {
            Transform old = go.transform;
            if (old.GetType() == type || type == typeof(Transform))
            {
                return old;
            }
            Transform replacement = (Transform)CreateComponent(go, type);
            components.Remove(replacement);
            components[components.IndexOf(old)] = replacement;
            go.components.RemoveAt(go.components.Count - 1);
            go.components[0] = replacement;
            replacement.localPosition = old.localPosition;
            replacement.localRotation = old.localRotation;
            replacement.localScale = old.localScale;
            replacement.parentTransform = old.parentTransform;
            if (old.parentTransform != null)
            {
                List<Transform> siblings = old.parentTransform.children;
                siblings[siblings.IndexOf(old)] = replacement;
            }
            foreach (Transform child in old.children)
            {
                child.parentTransform = replacement;
                replacement.children.Add(child);
            }
            old.destroyed = true;
            return replacement;
        }

        /// <summary>True when messages may go to go: a live scene object, not loading.</summary>
        internal static bool CanMessage(GameObject go)
        {
            return !loading && !go.destroyed && !go.IsAsset;
        }

        /// <summary>Live, not destroyed objects of the given type on objects active in the hierarchy.</summary>
        internal static IEnumerable<Object> FindLive(Type type)
        {
            if (type == typeof(GameObject))
            {
                foreach (GameObject go in gameObjects.ToArray())
                {
                    if (!go.destroyed && !go.IsAsset && go.activeInHierarchy)
                    {
                        yield return go;
                    }
                }
                yield break;
            }
            foreach (Component c in components.ToArray())
            {
                if (type.IsInstanceOfType(c) && !c.destroyed && !c.owner.IsAsset && c.owner.activeInHierarchy)
                {
                    yield return c;
                }
            }
        }

        internal static void ComponentAdded(Component component)
        {
            if (component is MonoBehaviour behaviour && CanMessage(component.owner) && component.owner.activeInHierarchy)
            {
                Wake(behaviour);
            }
        }

        /// <summary>Awake once, then OnEnable if enabled and not yet sent.</summary>
        internal static void Wake(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Messages.Send(behaviour, "Awake");
            }
            if (behaviour.isEnabled && !behaviour.enableSent && !behaviour.destroyed && behaviour.owner.activeInHierarchy)
            {
                behaviour.enableSent = true;
                Messages.Send(behaviour, "OnEnable");
            }
        }

        private static void Disable(MonoBehaviour behaviour)
        {
            if (behaviour.enableSent)
            {
                behaviour.enableSent = false;
                Messages.Send(behaviour, "OnDisable");
            }
        }

        /// <summary>Called after go's activeSelf or parent changed; sends what the change in activeInHierarchy calls for.</summary>
        internal static void ActivationChanged(GameObject go, bool wasActive)
        {
            bool isActive = go.activeInHierarchy;
            if (wasActive == isActive || !CanMessage(go))
            {
                return;
            }
            if (isActive)
            {
                Activate(go);
            }
            else
            {
                Deactivate(go);
            }
        }

        /// <summary>Wakes the scripts of go and of its children that are active in the hierarchy.</summary>
        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour behaviour && !behaviour.destroyed && go.activeInHierarchy && CanMessage(go))
                {
                    Wake(behaviour);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeInHierarchy)
                {
                    Activate(child.gameObject);
                }
            }
        }

        private static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour behaviour && !behaviour.destroyed)
                {
                    Disable(behaviour);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Deactivate(child.gameObject);
            }
        }

        internal static void EnabledChanged(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken || !CanMessage(behaviour.owner) || !behaviour.owner.activeInHierarchy)
            {
                return;
            }
            if (behaviour.isEnabled)
            {
                Wake(behaviour);
            }
            else
            {
                Disable(behaviour);
            }
        }

        /// <summary>End of a scene load: Awake and OnEnable, component by component, in creation order.</summary>
        internal static void EndLoad()
        {
            loading = false;
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour behaviour && !behaviour.destroyed && CanMessage(behaviour.owner))
                {
                    bool active = behaviour.owner.activeInHierarchy;
                    if (!active || !behaviour.isEnabled)
                    {
                        behaviour.enableSent = false;
                    }
                    if (active)
                    {
                        Wake(behaviour);
                    }
                }
            }
        }

        internal static void DestroyLater(Object obj, float delay)
        {
            if (Object.IsNull(obj))
            {
                return;
            }
            if (delay <= 0f)
            {
                if (!pendingDestroys.Contains(obj))
                {
                    pendingDestroys.Add(obj);
                }
                return;
            }
            AddTimer(delay, () => DestroyLater(obj, 0f));
        }

        /// <summary>Runs the destroys queued for the end of the frame, including any queued meanwhile.</summary>
        internal static void RunPendingDestroys()
        {
            while (pendingDestroys.Count > 0)
            {
                Object[] batch = pendingDestroys.ToArray();
                pendingDestroys.Clear();
                foreach (Object o in batch)
                {
                    DestroyNow(o);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj))
            {
                return;
            }
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component of " + obj.name + " is not allowed.");
                return;
            }
            if (obj is Component component)
            {
                if (component is MonoBehaviour behaviour && CanMessage(component.owner))
                {
                    Disable(behaviour);
                    if (behaviour.awoken && !behaviour.destroyed)
                    {
                        behaviour.awoken = false;
                        Messages.Send(behaviour, "OnDestroy");
                    }
                }
                if (!component.destroyed)
                {
                    component.destroyed = true;
                    component.owner.components.Remove(component);
                    components.Remove(component);
                }
                return;
            }
            if (obj is GameObject go)
            {
                List<GameObject> hierarchy = new List<GameObject>();
                Collect(go, hierarchy);
                if (CanMessage(go))
                {
                    foreach (GameObject g in hierarchy)
                    {
                        foreach (Component c in g.components.ToArray())
                        {
                            if (c is MonoBehaviour behaviour && !behaviour.destroyed)
                            {
                                Disable(behaviour);
                            }
                        }
                    }
                    foreach (GameObject g in hierarchy)
                    {
                        foreach (Component c in g.components.ToArray())
                        {
                            if (c is MonoBehaviour behaviour && behaviour.awoken && !behaviour.destroyed)
                            {
                                behaviour.awoken = false;
                                Messages.Send(behaviour, "OnDestroy");
                            }
                        }
                    }
                }
                if (go.destroyed)
                {
                    return;
                }
                go.transform.parentTransform?.children.Remove(go.transform);
                go.transform.parentTransform = null;
                foreach (GameObject g in hierarchy)
                {
                    g.destroyed = true;
                    gameObjects.Remove(g);
                    foreach (Component c in g.components)
                    {
                        c.destroyed = true;
                        components.Remove(c);
                    }
                }
                return;
            }
            obj.destroyed = true;
        }

        private static void Collect(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform child in go.transform.children)
            {
                Collect(child.gameObject, into);
            }
        }

        internal static void AddTimer(float delay, Action action)
        {
            timers.Add((clock + delay, action));
        }

        /// <summary>Runs the timers that are due, in the order they were set.</summary>
        internal static void RunTimers()
        {
            List<(double due, Action action)> due = timers.FindAll(t => t.due <= clock + 1e-6);
            timers.RemoveAll(t => t.due <= clock + 1e-6);
            foreach ((double _, Action action) in due)
            {
                action();
            }
        }

        /// <summary>Forgets every object (marked destroyed, no messages), timer and pending destroy.</summary>
        internal static void Reset()
        {
            foreach (GameObject go in gameObjects)
            {
                go.destroyed = true;
            }
            foreach (Component c in components)
            {
                c.destroyed = true;
            }
            gameObjects.Clear();
            components.Clear();
            pendingDestroys.Clear();
            timers.Clear();
            clock = 0.0;
            loading = false;
        }
    }
}
