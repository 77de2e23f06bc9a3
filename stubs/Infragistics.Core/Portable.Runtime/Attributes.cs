// Stand-in: code-generation marker attributes of the engine's build tools (no runtime effect).
using System;

namespace Infragistics.Portable.Runtime
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class SuppressWidgetMemberAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class ClientNameAttribute : Attribute
    {
        public ClientNameAttribute(string p0) { }
        public ClientNameAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class DontHideAttribute : Attribute
    {
        public DontHideAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class DontObfuscateAttribute : Attribute
    {
        public DontObfuscateAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class HybridJavaWidgetAttribute : Attribute
    {
        public HybridJavaWidgetAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JAVAClientNameAttribute : Attribute
    {
        public JAVAClientNameAttribute(string p0) { }
        public JAVAClientNameAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JAVASuppressWidgetMemberAttribute : Attribute
    {
        public JAVASuppressWidgetMemberAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JSClientNameAttribute : Attribute
    {
        public JSClientNameAttribute(string p0) { }
        public JSClientNameAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JsonAPIRedirectAttribute : Attribute
    {
        public JsonAPIRedirectAttribute(string p0) { }
        public JsonAPIRedirectAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JsonAPISuppressWidgetMemberAttribute : Attribute
    {
        public JsonAPISuppressWidgetMemberAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JsonAPIWidgetAttribute : Attribute
    {
        public JsonAPIWidgetAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class ObfuscationPrefixAttribute : Attribute
    {
        public ObfuscationPrefixAttribute(string p0) { }
        public ObfuscationPrefixAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class SwiftClientNameAttribute : Attribute
    {
        public SwiftClientNameAttribute(string p0) { }
        public SwiftClientNameAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class SwiftMutableParameterAttribute : Attribute
    {
        public SwiftMutableParameterAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class SwiftParameterLabelAttribute : Attribute
    {
        public SwiftParameterLabelAttribute(string p0) { }
        public SwiftParameterLabelAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class ThrowsAttribute : Attribute
    {
        public ThrowsAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TreatAsPXAttribute : Attribute
    {
        public TreatAsPXAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TSClientNameAttribute : Attribute
    {
        public TSClientNameAttribute(string p0) { }
        public TSClientNameAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TSImportModuleAttribute : Attribute
    {
        public TSImportModuleAttribute(string p0, string p1) { }
        public TSImportModuleAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TSSuppressWidgetMemberAttribute : Attribute
    {
        public TSSuppressWidgetMemberAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class XamSuppressWidgetMemberAttribute : Attribute
    {
        public XamSuppressWidgetMemberAttribute() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class DynamicDefaultValueAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class JSDontObfuscateAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class JsonAPIMainWidgetAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class MainWidgetAttribute : Attribute { public MainWidgetAttribute() { } public MainWidgetAttribute(string value) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class MvcSuppressWidgetMemberAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class SuppressWidgetMemberCopyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class TreatAsDPAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class TSSuppressSynthesizedInitializerAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class WFSuppressWidgetMemberAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class WfWidgetDescriptionAttribute : Attribute { public WfWidgetDescriptionAttribute() { } public WfWidgetDescriptionAttribute(bool value) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class WFWidgetMemberNameAttribute : Attribute { public WFWidgetMemberNameAttribute() { } public WFWidgetMemberNameAttribute(string value) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class WidgetCreatableNonLeafAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class WidgetDefaultBooleanAttribute : Attribute { public WidgetDefaultBooleanAttribute() { } public WidgetDefaultBooleanAttribute(bool value) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class WidgetDefaultNumberAttribute : Attribute { public WidgetDefaultNumberAttribute() { } public WidgetDefaultNumberAttribute(int value) { } public WidgetDefaultNumberAttribute(double value) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class WidgetDependencyPropertyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class WidgetElementAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class WidgetFlattenedMemberInfoAttribute : Attribute { public WidgetFlattenedMemberInfoAttribute() { } public WidgetFlattenedMemberInfoAttribute(string value) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class WidgetFontPropertyAttribute : Attribute { public WidgetFontPropertyAttribute(string groupName, string displayName, string defaultFontFamily, double defaultFontSize, bool defaultFontItalic, bool defaultFontBold) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class WidgetModuleAttribute : Attribute { public WidgetModuleAttribute() { } public WidgetModuleAttribute(string value) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class WidgetPropertyToFlattenAttribute : Attribute { public WidgetPropertyToFlattenAttribute() { } public WidgetPropertyToFlattenAttribute(string value1, string[] value2) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class WpfSuppressWidgetMemberAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class WpfWidgetAttribute : Attribute { public WpfWidgetAttribute() { } public WpfWidgetAttribute(string value) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class XamTwoWayPropertyAttribute : Attribute { public XamTwoWayPropertyAttribute() { } public XamTwoWayPropertyAttribute(bool value) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class XamWPSuppressWidgetMemberAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class XamWrapperAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class XamWrapperCreateDefaultValueAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)] public sealed class XamiOSTreatAsDoubleAttribute : Attribute { }
}
