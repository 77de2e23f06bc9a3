using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Member belongs to the global namespace/module/package.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
	public class GlobalMemberAttribute : Attribute
    { }

	/// <summary>
	/// Member belongs to the global namespace/module/package.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class JAVAGlobalMemberAttribute : Attribute
	{ }

	/// <summary>
	/// Member belongs to the global namespace/module/package.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class JSGlobalMemberAttribute : Attribute
	{ }

	/// <summary>
	/// Member belongs to the global namespace/module/package.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class TSGlobalMemberAttribute : Attribute
	{ }

	/// <summary>
	/// Member belongs to the global namespace/module/package.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class OBJCGlobalMemberAttribute : Attribute
	{ }
}
