/*
 * Declares a local SupportedOSPlatformAttribute so that platform annotations compile, and its
 * constructor ignores the platform name.
 */
using System.Runtime.Versioning;

namespace System.Runtime.Versioning;
/// <summary>
/// Uses of this attribute are left out of compiled metadata unless a symbol named NEVER is defined.
/// </summary>
[global::System.Diagnostics.Conditional("NEVER")]
[AttributeUsage(
    AttributeTargets.Assembly |
    AttributeTargets.Class |
    AttributeTargets.Struct |
    AttributeTargets.Constructor |
    AttributeTargets.Method |
    AttributeTargets.Property |
    AttributeTargets.Event |
    AttributeTargets.Module,
    AllowMultiple = true,
    Inherited = false)]
sealed class SupportedOSPlatformAttribute : Attribute {

    public SupportedOSPlatformAttribute (string platformName)
    {
    }
}
