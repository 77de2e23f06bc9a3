// Stand-in: the base attributes of the engine's code-generation markers (they carry names for the build tools; no runtime effect).
using System;

namespace Infragistics.Portable.Runtime
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class WidgetAttribute : WidgetAttributeBase
    {
        public WidgetAttribute() { }
        public WidgetAttribute(string name) { this.Name = name; }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class WidgetNamespaceAttribute : WidgetAttributeBase
    {
        public WidgetNamespaceAttribute(string @namespace) { this.Namespace = @namespace; }
        public WidgetNamespaceAttribute(string @namespace, string sourceNamespace) : this(@namespace) { this.SourceNamespace = sourceNamespace; }
        public string Namespace { get; private set; }
        public string SourceNamespace { get; private set; }
    }
}
