using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Member/type is ignored.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
	public class IgnoreAttribute : Attribute
    { }

	/// <summary>
	/// Member/type is ignored.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class JAVAIgnoreAttribute : Attribute
	{ }

	/// <summary>
	/// Member/type is ignored.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class OBJCIgnoreAttribute : Attribute
	{ }

	/// <summary>
	/// Member/type is ignored.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class JSIgnoreAttribute : Attribute
	{ }
}
