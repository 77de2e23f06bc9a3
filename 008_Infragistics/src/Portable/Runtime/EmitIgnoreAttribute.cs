using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Do not define the constructor/event/field/method/property in the target environment.
    /// </summary>
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Event |
		AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Property)]
	public class EmitIgnoreAttribute : Attribute
	{
    }

    /// <summary>
    /// Do not define the constructor/event/field/method/property in the target environment.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Event |
		AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Property)]
	public class EmitIgnoreSpecificAttribute : Attribute
	{
	}

	/// <summary>
	/// Do not define the constructor/event/field/method/property in the JAVA environment.
	/// </summary>
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Event |
		AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Property)]
	public class JAVAEmitIgnoreAttribute : Attribute
	{
	}

	/// <summary>
	/// Do not define the constructor/event/field/method/property in the OBJC environment.
	/// </summary>
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Event |
		AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Property)]
	public class OBJCEmitIgnoreAttribute : Attribute
	{
	}

	/// <summary>
	/// Do not define the constructor/event/field/method/property in the JS environment.
	/// </summary>
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Event |
		AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Property)]
	public class JSEmitIgnoreAttribute : Attribute
	{
	}

	/// <summary>
	/// Ignore when emiting
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class EmitIgnoreTypeAttribute : Attribute
	{
	}

	/// <summary>
	/// Ignore when emiting
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class JAVAEmitIgnoreTypeAttribute : Attribute
	{
	}

	/// <summary>
	/// Ignore when emiting
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class OBJCEmitIgnoreTypeAttribute : Attribute
	{
	}

	/// <summary>
	/// Ignore when emiting
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class JSEmitIgnoreTypeAttribute : Attribute
	{
	}

    /// <summary>
    /// When emiting enum field with this attribute, the target language
    /// will get full value declaration even if value is constant expression.
    /// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ForceWriteConstantValueAttribute : Attribute
	{
	}

	/// <summary>
	/// When emiting enum field with this attribute, the target language
	/// will get full value declaration even if value is constant expression.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class JSForceWriteConstantValueAttribute : Attribute
	{
	}
}
