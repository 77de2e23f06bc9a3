/*
 * Passes the type manager its Java package mappings; both arrays are empty, so no packages are
 * registered.
 */
#pragma warning disable 1591

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages(
					new string[]{
					},
					new global::System.Converter<string, global::System.Type>[]{
					}
			);
		}

		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// Returns null when no mapping exists; otherwise the mapped name is resolved with
			// Type.GetType.
			return type == null ? null : global::System.Type.GetType (type);
		}

	}
}
