// Stand-in for UnityEngine.Object: the base of everything the engine owns. A destroyed object
// compares equal to null and is false as a bool; the statics create, destroy and find objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private static int nextId;
        private string objectName = "";

        internal readonly int id = ++nextId;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public int GetInstanceID()
        {
            return id;
        }

        public override string ToString()
        {
            // The short type name is used, giving "Cube (GameObject)"; Unity writes the full name,
            // "Cube (UnityEngine.GameObject)".
            return name + " (" + GetType().Name + ")";
        }

        public override bool Equals(object other)
        {
            // Reference identity only, so a destroyed object is not Equals(null) here; Unity's
            // Equals compares as == does, where a destroyed object equals null.
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return id;
        }

        internal static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a);
            bool bNull = IsNull(b);
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Cloner.Instantiate(original, null, false, default, default);
        }

        /// <summary>The copy goes under parent with the original's local values, as in Unity.</summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return Cloner.Instantiate(original, parent, false, default, default);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Cloner.Instantiate(original, null, true, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return Cloner.Instantiate(original, parent, true, position, rotation);
        }

        /// <summary>Destroys obj at the end of the current frame.</summary>
        public static void Destroy(Object obj)
        {
            Engine.DestroyLater(obj, 0f);
        }

        /// <summary>Destroys obj once t seconds of scaled time have passed.</summary>
        public static void Destroy(Object obj, float t)
        {
            Engine.DestroyLater(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            Engine.DestroyNow(obj);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in Engine.FindLive(type))
            {
                return o;
            }
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (Object o in Engine.FindLive(typeof(T)))
            {
                found.Add((T)o);
            }
            return found.ToArray();
        }
    }
}
