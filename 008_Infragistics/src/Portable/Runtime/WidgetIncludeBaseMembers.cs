using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Include implicitly type base class public members.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [AttributeUsage(
        AttributeTargets.Class
        | AttributeTargets.Delegate
        | AttributeTargets.Enum
        | AttributeTargets.Interface
        | AttributeTargets.Struct
        )]
    public class WidgetIncludeBaseMembers : Attribute
    {
    }
}
