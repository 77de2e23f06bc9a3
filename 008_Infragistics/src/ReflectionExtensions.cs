using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace Infragistics
{
    /// <summary>
    /// Type-style reflection helpers built on TypeInfo and the runtime reflection APIs. Lookups
    /// differ: some walk the base chain, some see only declared members.
    /// </summary>
    internal static class ReflectionExtensions
    {
        public static bool IsAssignableFrom(this Type type, Type c)
        {
            // A null type to test gives false rather than throwing.
            if (c == null) return false;
            return type.GetTypeInfo().IsAssignableFrom(c.GetTypeInfo());
        }

        public static bool IsInstanceOfType(this Type type, object o)
        {
            // Null is never an instance of any type.
            if (o == null) return false;
            return type.IsAssignableFrom(o.GetType());
        }

        public static bool IsGenericType(this Type type)
        {
            return type.GetTypeInfo().IsGenericType;
        }

        public static object[] GetCustomAttributes(this Type type, Type attributeType, bool inherit)
        {
            return type.GetTypeInfo()
                .GetCustomAttributes(attributeType, inherit)
                .ToArray();
        }

        public static object[] GetCustomAttributes(this Assembly assembly, Type attributeType, bool inherit)
        {
            return assembly.GetCustomAttributes(attributeType)
                          .Cast<object>()
                          .ToArray();
        }

        /// <summary>
        /// Checks the type first, then each base type. The most derived declaration of the name
        /// wins.
        /// </summary>
        public static PropertyInfo GetProperty(this Type type, string name)
        {
            return GetMemberInfo<PropertyInfo>(type,
                name,
                (t, n) => t.GetDeclaredProperty(n));
        }

        /// <summary>
        /// Only properties with a public getter are considered. With argumentTypes null, the first
        /// name match is returned. Otherwise indexer parameter types must equal argumentTypes
        /// exactly and in order. For this[int], argumentTypes { typeof(int) } matches and {
        /// typeof(long) } does not.
        /// </summary>
        public static PropertyInfo GetProperty(this Type type, string name, Type returnType, Type[] argumentTypes)
        {
            foreach (var property in GetProperties(type))
            {
                if (string.Equals(property.Name, name))
                {
                    if (argumentTypes == null)
                        return property;
                    if (property.GetMethod != null)
                    {                        
                        var parameters = property.GetMethod.GetParameters();
                        // When given, returnType must equal PropertyType exactly, with no
                        // assignability check.
                        if (parameters.Length != argumentTypes.Length ||
                            returnType != null && returnType != property.PropertyType)
                            continue;

                        bool isValidProperty = true;
                        for (int i = 0; i < parameters.Length; i++)
                        {
                            if (parameters[i].ParameterType != argumentTypes[i])
                                isValidProperty = false;
                        }

                        if (isValidProperty)
                            return property;

                        continue;
                    }
                    else if (property.SetMethod != null)
                    {
                        var parameters = property.SetMethod.GetParameters();
                        if (parameters.Length - 1 != argumentTypes.Length ||
                            returnType != null && returnType != property.PropertyType)
                            continue;

                        bool isValidProperty = true;
                        for (int i = 1; i < parameters.Length; i++)
                        {
                            if (parameters[i].ParameterType != argumentTypes[i - 1])
                                isValidProperty = false;
                        }

                        if (!isValidProperty)
                            continue;
                    }

                    return property;
                }
            }
            return null;
        }

        public static PropertyInfo[] GetProperties(this Type type)
        {
            // Includes inherited properties whose getter is public. Setter-only properties are
            // never returned.
            return type.GetRuntimeProperties()
                .Where(i => i.GetMethod != null && i.GetMethod.IsPublic)
                .ToArray();
        }

        public static MethodInfo GetGetMethod(this PropertyInfo info)
        {
            return info.GetMethod;
        }

        public static FieldInfo[] GetFields(this Type type)
        {
            // Public fields only, static and instance alike.
            return type.GetRuntimeFields()
                .Where(i => i.IsPublic)
                .ToArray();
        }

        public static EventInfo GetEvent(this Type type, string name)
        {
            return ReflectionExtensions.GetMemberInfo<EventInfo>(type,
                name,
                 (t, n) => t.GetDeclaredEvent(n));
        }

        /// <summary>
        /// Empty for a generic type definition such as List&lt;&gt;, since GenericTypeArguments
        /// lists only closed arguments.
        /// </summary>
        public static Type[] GetGenericArguments(this Type type)
        {
            return type.GenericTypeArguments.ToArray();
        }

        public static MethodInfo GetMethod(this Type type, string name)
        {
            return ReflectionExtensions.GetMemberInfo<MethodInfo>(type,
                name,
                (t, n) => t.GetDeclaredMethod(n));
        }

        /// <summary>
        /// Searches runtime methods of any visibility, inherited ones included. Parameter types
        /// must match exactly: a method taking object does not match a string argument. An empty
        /// array matches a parameterless overload, and a null array throws.
        /// </summary>
        public static MethodInfo GetMethod(this Type type, string name, Type[] types)
        {
            foreach (var method in type.GetRuntimeMethods())
            {
                var parameters = method.GetParameters().ToArray();
                if (types.Length != parameters.Length)
                    continue;

                // Ordinal and case-sensitive.
                if (string.Compare(method.Name, name, StringComparison.Ordinal) != 0)
                    continue;

                bool isParams = true;

                for (var i = 0; i < types.Length; i++)
                {
                    if (types[i] != parameters[i].ParameterType)
                    {
                        isParams = false;
                        break;
                    }
                }

                if (isParams)
                    return method;
            }
            return null;
        }

        public static MethodInfo[] GetMethods(this Type type)
        {
            // Only methods declared on this type itself, non-public included. Inherited methods
            // are not returned.
            return type
                .GetTypeInfo()
                .DeclaredMethods
                .ToArray();
        }

        public static Type[] GetInterfaces(this Type type)
        {
            return type.GetTypeInfo().ImplementedInterfaces.ToArray();
        }

        /// <summary>
        /// Matches the interface's simple Name. Generic interfaces carry an arity suffix, so
        /// "IList`1" matches and "IList" finds only the non-generic one.
        /// </summary>
        public static Type GetInterface(this Type type, string name, bool ignoreCase)
        {
            Type matchedInterface = null;
            var interfaces = type.GetTypeInfo().ImplementedInterfaces;
            foreach (var i in interfaces)
            {
                if (string.Compare(name, i.Name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal) == 0)
                {
                    matchedInterface = i;
                    break;
                }
            }

            return matchedInterface;
        }

        public static MethodInfo GetSetMethod(this System.Reflection.PropertyInfo pi)
        {
            return pi.SetMethod;
        }

        private static T GetMemberInfo<T>(Type type, string name, Func<TypeInfo, string, T> match)
            where T : MemberInfo
        {
            T member = null;
            while (type != null)
            {
                var typeInfo = type.GetTypeInfo();
                member = match(typeInfo, name);
                // Advances before testing the match. The loop ends with null once the chain runs
                // out without a declaration.
                type = typeInfo.BaseType;

                if (member != null)
                    break;           
            }

            return member;
        }

        private static List<T> GetMemberInfos<T>(Type type, string name, Func<T, bool> predicate)
            where T : MemberInfo
        {
            List<T> members = new List<T>();
            while (type != null)
            {
                var typeInfo = type.GetTypeInfo();
                foreach (var member in typeInfo.DeclaredMembers.OfType<T>())
                {
                    if (predicate(member))
                        members.Add(member);
                }

                type = typeInfo.BaseType;
            }

            return members;
        }
    }
}
