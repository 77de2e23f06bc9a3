// Stand-in: code-generation marker attributes of the engine's build tools (no runtime effect).
using System;

namespace Infragistics.Portable.Runtime
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class SuppressWidgetMemberAttribute : Attribute
    {
    }
}
