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
}
