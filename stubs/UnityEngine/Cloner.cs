// Part of the engine stand-in (not Unity API): Object.Instantiate. Copies a GameObject hierarchy
// with fresh component instances (constructors and field initializers run), then copies the
// serialized fields, pointing references into the copied hierarchy at the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private const int MaxDepth = 10;
        private static readonly Assembly engineAssembly = typeof(Object).Assembly;

        internal static T Instantiate<T>(T original, Transform parent, bool placed, Vector3 position, Quaternion rotation) where T : Object
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            // Only GameObjects and components can be cloned here, so a ScriptableObject or other
            // asset as original throws, unlike Unity, where Instantiate clones any Object.
            if (source == null)
            {
                throw new ArgumentException("Only GameObjects and components can be instantiated here.");
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyHierarchy(source, map);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component from)
                {
                    CopyComponent(from, (Component)pair.Value, map);
                }
            }

            Transform t = copy.transform;
            if (parent != null)
            {
                t.parentTransform = parent;
                parent.children.Add(t);
            }
            if (placed)
            {
                t.position = position;
                t.rotation = rotation;
            }
            else if (parent == null)
            {
                t.localPosition = source.transform.position;
                t.localRotation = source.transform.rotation;
            }

            if (Engine.CanMessage(copy) && copy.activeInHierarchy)
            {
                Engine.Activate(copy);
            }
            return (T)map[original];
        }

        /// <summary>Creates the copies of go and its children (with their components, still unfilled) into map.</summary>
        private static GameObject CopyHierarchy(GameObject go, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(go.name);
            copy.tag = go.tag;
            copy.SetActiveSilently(go.activeSelf);
            map[go] = copy;
            foreach (Component c in go.components)
            {
                Component made = c is Transform
                    ? Engine.ReplaceTransform(copy, c.GetType())
                    : Engine.CreateComponent(copy, c.GetType());
                map[c] = made;
            }
            foreach (Transform child in go.transform.children)
            {
                Transform childCopy = CopyHierarchy(child.gameObject, map).transform;
                childCopy.parentTransform = copy.transform;
                copy.transform.children.Add(childCopy);
            }
            return copy;
        }

        private static void CopyComponent(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Transform fromTransform)
            {
                Transform toTransform = (Transform)to;
                toTransform.localPosition = fromTransform.localPosition;
                toTransform.localRotation = fromTransform.localRotation;
                toTransform.localScale = fromTransform.localScale;
            }
            if (from is Behaviour fromBehaviour)
            {
                ((Behaviour)to).isEnabled = fromBehaviour.isEnabled;
            }
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Transform); t = t.BaseType)
            {
                CopyFields(t, from, to, map, 0);
            }
        }

        /// <summary>
        /// Copies the serialized fields declared on type: public, not static, not readonly, not
        /// [NonSerialized], of a serializable type. The engine's own types keep their state in
        /// private fields, so for them private fields count too.
        /// </summary>
        private static void CopyFields(Type type, object from, object to, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo field in type.GetFields(Declared))
            {
                // Only public fields, or every field of an engine type, are copied here; unlike
                // Unity, a private field marked [SerializeField] is not copied.
                if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false) || !(field.IsPublic || type.Assembly == engineAssembly))
                {
                    continue;
                }
                if (IsSerializable(field.FieldType))
                {
                    field.SetValue(to, CopyValue(field.FieldType, field.GetValue(from), map, depth));
                }
            }
        }

        private static object CopyValue(Type type, object value, Dictionary<Object, Object> map, int depth)
        {
            // A null plain-class, array or List field stays null in the copy here; Unity's
            // serialization gives such a field a new default instance or an empty collection
            // instead.
            if (value == null)
            {
                return null;
            }
            if (value is Object reference)
            {
                return map.TryGetValue(reference, out Object mapped) ? mapped : reference;
            }
            if (type.IsValueType || type == typeof(string))
            {
                return value;
            }
            if (type.IsArray)
            {
                Array source = (Array)value;
                Array copy = Array.CreateInstance(type.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    copy.SetValue(CopyValue(type.GetElementType(), source.GetValue(i), map, depth), i);
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type element = type.GetGenericArguments()[0];
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                {
                    copy.Add(CopyValue(element, item, map, depth));
                }
                return copy;
            }
            if (depth >= MaxDepth)
            {
                return null;
            }
            object plain = type.GetConstructor(Declared & ~BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true)
                : RuntimeHelpers.GetUninitializedObject(type);
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                CopyFields(t, value, plain, map, depth + 1);
            }
            return plain;
        }

        /// <summary>
        /// What Unity would serialize: primitives, strings, enums, engine structs, engine object
        /// references, one-level arrays and List&lt;T&gt; of those, and [Serializable] plain
        /// classes and structs. Never delegates, interfaces or other collections.
        /// </summary>
        private static bool IsSerializable(Type type)
        {
            if (type.IsArray)
            {
                return type.GetArrayRank() == 1 && IsElement(type.GetElementType());
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return IsElement(type.GetGenericArguments()[0]);
            }
            return IsElement(type);
        }

        private static bool IsElement(Type type)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type))
            {
                return true;
            }
            if (type.IsArray || type.IsInterface || type.IsAbstract || type.IsGenericType || typeof(Delegate).IsAssignableFrom(type))
            {
                return false;
            }
            if (type.Assembly == typeof(object).Assembly || (type.Namespace ?? "").StartsWith("System"))
            {
                return false;
            }
            return (type.IsValueType && type.Assembly == engineAssembly) || type.IsDefined(typeof(SerializableAttribute), false);
        }
    }
}
