using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Mark class static field that should be initialized by the outer code and skip initialization.
    /// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class SkipInitializeFieldAttribute : Attribute
	{
	}

}
