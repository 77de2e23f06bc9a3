using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Mark class type as source for emiting in JAVA.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class JAVAWidgetAttribute : WidgetAttribute
    {
        /// <summary>
        /// Each target's widget attribute forwards to WidgetAttribute, with or without an explicit
        /// name.
        /// </summary>
        public JAVAWidgetAttribute() : base() { }
	    /// <summary>
	    /// The name is passed through to WidgetAttribute unchanged.
	    /// </summary>
	    public JAVAWidgetAttribute(string name) : base(name) { }
    }

    /// <summary>
    /// Mark class type as source for emiting in JS.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class JSWidgetAttribute : WidgetAttribute
    {
        public JSWidgetAttribute() : base() { }
	    public JSWidgetAttribute(string name) : base(name) { }
    }

    /// <summary>
    /// Mark class type as source for emiting in TS.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class TSWidgetAttribute : WidgetAttribute
    {
        public TSWidgetAttribute() : base() { }
	    public TSWidgetAttribute(string name) : base(name) { }
    }

    /// <summary>
    /// Only for module TYPESCRIPT. Defines, imports, exports and code that must precede the declarations.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class TSEmitModuleDefinitionsAttribute : WidgetAttribute
    {
		/// <summary>
		/// This parameterless form adds no module definitions.
		/// </summary>
		public TSEmitModuleDefinitionsAttribute() : base() { }
		/// <summary>
		/// The extraImports argument is accepted but not stored, and the base is called without a
		/// name.
		/// </summary>
		public TSEmitModuleDefinitionsAttribute(string extraImports) : base() { }
    }

    /// <summary>
    /// Forces event subscribe/unsubscribe emiting procedure.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Event)]
    public class WidgetHighFrequencyEventAttribute : WidgetAttribute
    {
    }

    /// <summary>
    /// Ignore member when emiting in TYPESCRIPT.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class TSIgnoreAttribute : WidgetAttribute
    {
    }

    /// <summary>
    /// Mark class type as source for emiting in OBJC.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class OBJCWidgetAttribute : WidgetAttribute
    {
        /// <summary>
        /// This follows the same two-constructor pattern as the other target widget attributes.
        /// </summary>
        public OBJCWidgetAttribute() : base() { }
        public OBJCWidgetAttribute(string name) : base(name) { }
    }

    /// <summary>
    /// Mark class type as source for emiting in WF.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class WFWidgetAttribute : WidgetAttribute
    {
        /// <summary>
        /// The parameterless form leaves naming to WidgetAttribute's defaults.
        /// </summary>
        public WFWidgetAttribute() : base() { }
		public WFWidgetAttribute(string name) : base(name) { }
        /// <summary>
        /// IsLicensed is false by default and is set only through a named argument.
        /// </summary>
        public bool IsLicensed { get; set; }
    }

    /// <summary>
    /// Mark class type as source for emiting in XAMARIN environment.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class XamWidgetAttribute : WidgetAttribute
    {
        /// <summary>
        /// This marks a type for the Xamarin target, with an optional name forwarded to the base.
        /// </summary>
        public XamWidgetAttribute() : base() { }
	    public XamWidgetAttribute(string name) : base(name) { }
    }

    /// <summary>
    /// Mark class type as source for emiting in XAMARIN for iOS.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class XamiOSWidgetAttribute : WidgetAttribute
    {
        /// <summary>
        /// This is the iOS-specific Xamarin variant of the widget marker.
        /// </summary>
        public XamiOSWidgetAttribute() : base() { }
        public XamiOSWidgetAttribute(string name) : base(name) { }
    }

    /// <summary>
    /// Mark class type as source for emiting in XAMARIN for Android.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class XamAndroidWidgetAttribute : WidgetAttribute
    {
        /// <summary>
        /// This is the Android-specific Xamarin variant of the widget marker.
        /// </summary>
        public XamAndroidWidgetAttribute() : base() { }
        public XamAndroidWidgetAttribute(string name) : base(name) { }
    }

    /// <summary>
    /// Mark class type as source for emiting in XAMARIN wrapper cases.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class XamWrapperWidgetAttribute : WidgetAttribute
    {
        /// <summary>
        /// This is the Xamarin variant for wrapper cases, with the same constructor pair.
        /// </summary>
        public XamWrapperWidgetAttribute() : base() { }
        public XamWrapperWidgetAttribute(string name) : base(name) { }
    }
}
