/*
 * Registers no Java package mappings with TypeManager; Lookup maps a Java type name to a .NET
 * Type, returning null when no mapping is found.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string [0], new Converter<string, Type> [0]);
		}

		private static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			return type != null ? Type.GetType (type) : null;
		}
	}
}
