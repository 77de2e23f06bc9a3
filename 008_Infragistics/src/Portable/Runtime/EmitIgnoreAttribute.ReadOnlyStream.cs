using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Mark method parameter that will be converted into readonly stream.
    /// </summary>
	[AttributeUsage(AttributeTargets.Parameter)]
	public class ReadOnlyStreamAttribute : Attribute
	{
	}


    /// <summary>
    /// Mark method parameter that will be converted into readonly stream.
    /// </summary>
	[AttributeUsage(AttributeTargets.Parameter)]
	public class JAVAReadOnlyStreamAttribute : Attribute
	{
	}


    /// <summary>
    /// Mark method parameter that will be converted into readonly stream.
    /// </summary>
	[AttributeUsage(AttributeTargets.Parameter)]
	public class JSReadOnlyStreamAttribute : Attribute
	{
	}

    /// <summary>
    /// Mark method parameter that will be converted into readonly stream.
    /// </summary>
	[AttributeUsage(AttributeTargets.Parameter)]
	public class OBJCReadOnlyStreamAttribute : Attribute
	{
	}
}
