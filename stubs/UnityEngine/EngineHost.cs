// The engine stand-in's host side (not a Unity API): the start program resets the engine,
// loads a scene quietly, and runs frames. One frame: Start, Update, Rigidbody movement, trigger
// checks, LateUpdate, tweens, Invoke and delayed-Destroy timers, end-of-frame destroys, input reset.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>Colliders that overlapped at the last check, smaller id first.</summary>
        private static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>
        /// Destroys every object and asset without messages and forgets registrations,
        /// placeholders, tweens, timers, trigger pairs and input. Time restarts at 0 with
        /// timeScale 1; the network is reachable again. PlayerPrefs are kept.
        /// </summary>
        public static void Reset()
        {
            Engine.Reset();
            Resources.Reset();
            DG.Tweening.TweenRunner.Reset();
            touching.Clear();
            Input.Reset();
            Time.timeScale = 1f;
            Time.time = 0f;
            Time.deltaTime = 0f;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        }

        /// <summary>From here to EndLoad nothing gets a message: the scene is built silently.</summary>
        public static void BeginLoad()
        {
            Engine.loading = true;
        }

        /// <summary>Wakes every live object active in the hierarchy: Awake then OnEnable, component by component in creation order.</summary>
        public static void EndLoad()
        {
            Engine.EndLoad();
        }

        /// <summary>Runs one frame of step seconds (scaled by Time.timeScale).</summary>
        public static void Frame(float step)
        {
            Time.deltaTime = step * Time.timeScale;
            Engine.clock += Time.deltaTime;
            Time.time = (float)Engine.clock;
            Input.BeginFrame();

            foreach (MonoBehaviour behaviour in Scripts())
            {
                if (!behaviour.started && IsRunning(behaviour))
                {
                    behaviour.started = true;
                    Messages.Send(behaviour, "Start");
                }
            }
            SendToStarted("Update");
            MoveBodies();
            CheckTriggers();
            SendToStarted("LateUpdate");
            DG.Tweening.TweenRunner.Tick(Time.deltaTime);
            Engine.RunTimers();
            Engine.RunPendingDestroys();
            Input.EndFrame();
        }

        private static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (Component c in Engine.components)
            {
                if (c is MonoBehaviour behaviour)
                {
                    scripts.Add(behaviour);
                }
            }
            return scripts;
        }

        /// <summary>Awake, enabled, on a live object active in the hierarchy, not destroyed.</summary>
        private static bool IsRunning(MonoBehaviour behaviour)
        {
            return behaviour.awoken && behaviour.isEnabled && !behaviour.destroyed
                && Engine.CanMessage(behaviour.owner) && behaviour.owner.activeInHierarchy;
        }

        private static void SendToStarted(string message)
        {
            foreach (MonoBehaviour behaviour in Scripts())
            {
                if (behaviour.started && IsRunning(behaviour))
                {
                    Messages.Send(behaviour, message);
                }
            }
        }

        private static void MoveBodies()
        {
            foreach (Component c in Engine.components.ToArray())
            {
                if (c is Rigidbody body && IsLive(body))
                {
                    body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
                }
            }
        }

        private static bool IsLive(Component c)
        {
            return !c.destroyed && Engine.CanMessage(c.owner) && c.owner.activeInHierarchy;
        }

        /// <summary>
        /// OnTriggerEnter for each pair of enabled colliders whose boxes have just started to
        /// overlap, where at least one side has a Rigidbody (on its object or a parent).
        /// </summary>
        private static void CheckTriggers()
        {
            List<Collider> colliders = new List<Collider>();
            foreach (Component c in Engine.components)
            {
                if (c is Collider collider)
                {
                    colliders.Add(collider);
                }
            }
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i];
                    Collider b = colliders[j];
                    if (!Overlap(a, b))
                    {
                        continue;
                    }
                    (Collider, Collider) pair = a.id < b.id ? (a, b) : (b, a);
                    now.Add(pair);
                    if (!touching.Contains(pair))
                    {
                        SendTrigger(a, b);
                        SendTrigger(b, a);
                    }
                }
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        private static bool Overlap(Collider a, Collider b)
        {
            if (!a.enabled || !b.enabled || !IsLive(a) || !IsLive(b) || a.owner == b.owner)
            {
                return false;
            }
            Rigidbody bodyA = BodyOf(a);
            Rigidbody bodyB = BodyOf(b);
            if ((bodyA == null && bodyB == null) || (bodyA != null && bodyA == bodyB))
            {
                return false;
            }
            if (!a.GetBox(out Vector3 minA, out Vector3 maxA) || !b.GetBox(out Vector3 minB, out Vector3 maxB))
            {
                return false;
            }
            return minA.x <= maxB.x && minB.x <= maxA.x
                && minA.y <= maxB.y && minB.y <= maxA.y
                && minA.z <= maxB.z && minB.z <= maxA.z;
        }

        private static Rigidbody BodyOf(Collider collider)
        {
            for (Transform t = collider.transform; t != null; t = t.parent)
            {
                Rigidbody body = t.GetComponent<Rigidbody>();
                if (body != null)
                {
                    return body;
                }
            }
            return null;
        }

        /// <summary>Sends OnTriggerEnter(other) to every script on receiver's object that has it.</summary>
        private static void SendTrigger(Collider receiver, Collider other)
        {
            foreach (Component c in receiver.owner.components.ToArray())
            {
                if (c is MonoBehaviour behaviour && behaviour.awoken && IsLive(behaviour))
                {
                    Messages.Send(behaviour, "OnTriggerEnter", other, true);
                }
            }
        }
    }
}
