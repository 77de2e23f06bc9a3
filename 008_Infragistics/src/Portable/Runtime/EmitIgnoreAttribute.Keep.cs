using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Member/type names are not translated for convention.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
	public class KeepOriginalNameAttribute : Attribute
    { }

	/// <summary>
	/// Member/type names are not translated for convention.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class JSKeepOriginalNameAttribute : Attribute
	{ }

	/// <summary>
	/// Member/type names are not translated for convention.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class JAVAKeepOriginalNameAttribute : Attribute
	{ }

	/// <summary>
	/// Member/type names are not translated for convention.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class OBJCKeepOriginalNameAttribute : Attribute
	{ }
}
