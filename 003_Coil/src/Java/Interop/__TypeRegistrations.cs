/*
 * Registers a lookup that maps Java class names in the coil/util package to managed types.
 * RegisterPackages gives TypeManager the package name and lookup_coil_util_package. That method
 * fills its mapping table on first use and resolves names through Lookup, which returns null when
 * no entry matches.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		static string[]? package_coil_util_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[] { "coil/util" },
					new Converter<string, Type?>[] { new Converter<string, Type?> (lookup_coil_util_package) });
		}

		static Type? Lookup (string[] mappings, string javaType)
		{
			string? managedTypeName = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedTypeName == null)
				return null;
			return Type.GetType (managedTypeName);
		}

		static Type? lookup_coil_util_package (string klass)
		{
			if (package_coil_util_mappings == null) {
				// Each entry pairs a Java class name, before the colon, with a managed type name.
				package_coil_util_mappings = new string[] {
					"coil/util/-GifExtensions:Coil.Util._GifExtensions",
					"coil/util/-GifExtensions$WhenMappings:Coil.Util._GifExtensions/WhenMappings",
				};
			}
			return Lookup (package_coil_util_mappings, klass);
		}
	}
}
