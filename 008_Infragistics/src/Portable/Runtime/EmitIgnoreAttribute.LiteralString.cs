using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Method that is an identity to the first string argument.
    /// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class LiteralStringAttribute : Attribute
	{
	}

    /// <summary>
    /// Method that is an identity to the first string argument.
    /// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class JAVALiteralStringAttribute : Attribute
	{
	}

    /// <summary>
    /// Method that is an identity to the first string argument.
    /// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class JSLiteralStringAttribute : Attribute
	{
	}

    /// <summary>
    /// Method that is an identity to the first string argument.
    /// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class OBJCLiteralStringAttribute : Attribute
	{
	}
}
