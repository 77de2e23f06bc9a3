// Stand-in for Java.Interop's TypeManager (Mono.Android): keeps the Java package → managed type tables
// that bound assemblies register, and looks a Java type up in them.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            for (int i = 0; i < packages.Length; i++)
                TypeManager.packages[packages[i]] = lookups[i];
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var m in mappings)
            {
                var parts = m.Split(':');
                if (parts[0] == javaType)
                    return parts[1];
            }
            return null;
        }
    }
}
