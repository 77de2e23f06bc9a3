/*
 * Declares SupportedOSPlatformAttribute locally. Because of Conditional("NEVER"), uses of it are
 * kept only where a NEVER symbol is defined, and its constructor ignores platformName.
 */
using System.Diagnostics;
using System;
namespace System.Runtime.Versioning
{
	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Event | AttributeTargets.Method |
	    AttributeTargets.Module | AttributeTargets.Property | AttributeTargets.Struct, Inherited = false, AllowMultiple = true)]
	[ConditionalAttribute ("NEVER")]
	sealed class SupportedOSPlatformAttribute : Attribute
	{
		public SupportedOSPlatformAttribute (string platformName) {}
	}
}
