// Part of the engine stand-in (not Unity API): finds and calls script messages by name through
// reflection. Private methods count, base classes are searched, and only the most-derived
// declaration is called (a virtual one dispatches as usual).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    internal static class Messages
    {
        private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly Dictionary<(Type, string, Type), MethodInfo> cache = new Dictionary<(Type, string, Type), MethodInfo>();

        /// <summary>Calls the message on target; false when it has no such method.</summary>
        internal static bool Send(MonoBehaviour target, string name)
        {
            return Send(target, name, null, false);
        }

        /// <summary>
        /// With hasArgument, a method taking one parameter that accepts argument is preferred,
        /// and one without parameters is taken otherwise. Exceptions reach the caller unwrapped.
        /// </summary>
        internal static bool Send(MonoBehaviour target, string name, object argument, bool hasArgument)
        {
            Type argumentType = hasArgument ? argument?.GetType() ?? typeof(object) : null;
            MethodInfo method = Find(target.GetType(), name, argumentType);
            if (method == null)
            {
                return false;
            }
            object[] arguments = method.GetParameters().Length == 1 ? new[] { argument } : null;
            try
            {
                method.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }

        private static MethodInfo Find(Type type, string name, Type argumentType)
        {
            if (cache.TryGetValue((type, name, argumentType), out MethodInfo found))
            {
                return found;
            }
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                MethodInfo withoutParameters = null;
                foreach (MethodInfo m in t.GetMethods(Declared))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition)
                    {
                        continue;
                    }
                    ParameterInfo[] parameters = m.GetParameters();
                    if (parameters.Length == 0)
                    {
                        withoutParameters = m;
                    }
                    else if (parameters.Length == 1 && argumentType != null && IsAccepted(parameters[0].ParameterType, argumentType))
                    {
                        found = m;
                    }
                }
                found ??= withoutParameters;
            }
            cache[(type, name, argumentType)] = found;
            return found;
        }

        private static bool IsAccepted(Type parameter, Type argument)
        {
            return parameter.IsAssignableFrom(argument) || (argument == typeof(object) && !parameter.IsValueType);
        }
    }
}
