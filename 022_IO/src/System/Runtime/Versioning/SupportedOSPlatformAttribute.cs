/*
 * Declares an attribute that marks code as supported on a named platform; Conditional("NEVER")
 * drops every use from compiled metadata unless a NEVER symbol is defined.
 */
using System;

#nullable enable

namespace System.Runtime.Versioning
{
    [Diagnostics.Conditional("NEVER")]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct |
        AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event,
        AllowMultiple = true, Inherited = false)]
    internal sealed class SupportedOSPlatformAttribute : Attribute
    {
        public SupportedOSPlatformAttribute(string platformName) {}
    }
}
