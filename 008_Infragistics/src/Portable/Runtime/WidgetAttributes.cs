using System;
using System.ComponentModel;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Property)]
    public class WidgetDefaultStringAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WidgetDefaultStringAttribute(string value)
        {
            // The value is stored without any check, so null or an empty string reaches the
            // tooling unchanged. As an attribute argument, it must be a compile-time constant.
            this.Value = value;
        }

        /// <summary>
        /// Gets/sets the string value.
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Property)]
    public class WidgetParseMethodAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WidgetParseMethodAttribute(string name)
        {
            // AttributeUsage permits only properties, and without AllowMultiple a property can
            // carry this attribute once, so each property has at most one parse method name.
            this.Name = name;
        }

        /// <summary>
        /// Gets/sets is for internal use only.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Property)]
    public class WidgetNameBindingAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WidgetNameBindingAttribute(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// Gets/sets is for internal use only.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Property)]
    public class TSWidgetNameBindingAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TSWidgetNameBindingAttribute(string name)
        {
            // This is a separate type from WidgetNameBindingAttribute, so one property may carry
            // both, each with its own name.
            this.Name = name;
        }

        /// <summary>
        /// Gets/sets is for internal use only.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Event | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public class WidgetMemberNameAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WidgetMemberNameAttribute(string name)
        {
            // Named arguments are assigned after the constructor runs, so [WidgetMemberName("a",
            // Name = "b")] ends with Name "b". Null is kept as given.
            this.Name = name;
        }

        /// <summary>
        /// Gets/sets is for internal use only.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Event | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public class WCWidgetMemberNameAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WCWidgetMemberNameAttribute(string name)
        {
            // This is a distinct type from WidgetMemberNameAttribute and
            // TSWidgetMemberNameAttribute, so a member may carry all three, each with a different
            // name.
            this.Name = name;
        }

        /// <summary>
        /// Gets/sets is for internal use only.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Event | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public class TSWidgetMemberNameAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TSWidgetMemberNameAttribute(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// Gets/sets is for internal use only.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Event | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public class TSHostBindingAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TSHostBindingAttribute(string name)
        {
            // The allowed targets are the same as for the member-name attributes: events, methods,
            // properties and fields. The name is stored unchanged.
            this.Name = name;
        }

        /// <summary>
        /// Gets/sets is for internal use only.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Event | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public class TSNGInputAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TSNGInputAttribute(string name)
        {
            // The name is kept as given, so a null or empty name is not rejected here.
            this.Name = name;
        }

        /// <summary>
        /// Gets/sets is for internal use only.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class WFWidgetNamespaceAttribute : WidgetNamespaceAttribute
    {
        /// <summary>
        /// No AttributeUsage is declared on this class, so where it may be applied, and whether it
        /// may repeat, follow whatever WidgetNamespaceAttribute declares. AttributeUsageAttribute
        /// is itself inherited by derived attribute classes.
        /// </summary>
        public WFWidgetNamespaceAttribute(string @namespace)
            : base(@namespace)
        {
        }

        /// <summary>
        /// Both arguments go straight to the base constructor. The class adds no state, so tooling
        /// can tell it from its siblings only by its type.
        /// </summary>
        public WFWidgetNamespaceAttribute(string @namespace, string sourceNamespace)
            : base(@namespace, sourceNamespace)
        {
        }
    }

    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class XamWrapperWidgetNamespaceAttribute : WidgetNamespaceAttribute
    {
        /// <summary>
        /// Like every namespace attribute here, it only forwards to the base. Telling these apart
        /// therefore means matching the exact attribute type, not the base type.
        /// </summary>
        public XamWrapperWidgetNamespaceAttribute(string @namespace)
            : base(@namespace)
        {
        }

        public XamWrapperWidgetNamespaceAttribute(string @namespace, string sourceNamespace)
            : base(@namespace, sourceNamespace)
        {
        }
    }

    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class XamWrapperAndroidWidgetNamespaceAttribute : WidgetNamespaceAttribute
    {
        public XamWrapperAndroidWidgetNamespaceAttribute(string @namespace)
            : base(@namespace)
        {
        }

        public XamWrapperAndroidWidgetNamespaceAttribute(string @namespace, string sourceNamespace)
            : base(@namespace, sourceNamespace)
        {
        }
    }

    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class XamWrapperIOSWidgetNamespaceAttribute : WidgetNamespaceAttribute
    {
        public XamWrapperIOSWidgetNamespaceAttribute(string @namespace)
            : base(@namespace)
        {
        }

        public XamWrapperIOSWidgetNamespaceAttribute(string @namespace, string sourceNamespace)
            : base(@namespace, sourceNamespace)
        {
        }
    }
    
    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class XamWrapperUwpWidgetNamespaceAttribute : WidgetNamespaceAttribute
    {
        public XamWrapperUwpWidgetNamespaceAttribute(string @namespace)
            : base(@namespace)
        {
        }

        public XamWrapperUwpWidgetNamespaceAttribute(string @namespace, string sourceNamespace)
            : base(@namespace, sourceNamespace)
        {
        }
    }

    /// <summary>
    /// It has the same shape as the other namespace attributes; the second constructor passes both
    /// namespaces on to the base unchanged.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class XamAndroidWidgetNamespaceAttribute : WidgetNamespaceAttribute
    {
        public XamAndroidWidgetNamespaceAttribute(string @namespace)
            : base(@namespace)
        {
        }

        public XamAndroidWidgetNamespaceAttribute(string @namespace, string sourceNamespace)
            : base(@namespace, sourceNamespace)
        {
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class XamiOSWidgetNamespaceAttribute : WidgetNamespaceAttribute
    {
        public XamiOSWidgetNamespaceAttribute(string @namespace)
            : base(@namespace)
        {
        }

        public XamiOSWidgetNamespaceAttribute(string @namespace, string sourceNamespace)
            : base(@namespace, sourceNamespace)
        {
        }
    }

    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class UwpWidgetNamespaceAttribute : WidgetNamespaceAttribute
    {
        public UwpWidgetNamespaceAttribute(string @namespace)
            : base(@namespace)
        {
        }

        public UwpWidgetNamespaceAttribute(string @namespace, string sourceNamespace)
            : base(@namespace, sourceNamespace)
        {
        }
    }

    /// <summary>
    /// Attribute used by our the VS designer to emit the correct code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class NativeWidgetNamespaceAttribute : WidgetNamespaceAttribute
    {
        public NativeWidgetNamespaceAttribute(string @namespace)
            : base(@namespace)
        {
        }

        public NativeWidgetNamespaceAttribute(string @namespace, string sourceNamespace)
            : base(@namespace, sourceNamespace)
        {
        }
    }
}
