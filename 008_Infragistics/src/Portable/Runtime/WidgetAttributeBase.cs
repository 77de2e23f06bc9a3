/*
 * An abstract attribute base, usable on classes, enums, interfaces and structs and hidden from
 * editor browsing.
 */
using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Widget attributes should inherit the base class.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [AttributeUsage(
        AttributeTargets.Class
        | AttributeTargets.Enum
        | AttributeTargets.Interface
        | AttributeTargets.Struct
        )]
    public abstract class WidgetAttributeBase : Attribute
    {
        /// <summary>
        /// Being internal, this constructor lets only types in this assembly derive from the base.
        /// </summary>
        internal WidgetAttributeBase() { }
    }
}
