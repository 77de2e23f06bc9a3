// Stand-in members of Mono.Android for JalvoFen's web content and banners: the page script's calls into a web view's JavaScript interfaces, and views added to a window's decor view.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public partial class WebView
    {
        /// <summary>The names the page's script reaches the app's objects by (window.NAME).</summary>
        public ICollection<string> JavascriptInterfaceNames => interfaces.Keys;

        /// <summary>The method the script calls as window.NAME.METHOD: one marked [JavascriptInterface], by its name or [Export] name; else null.</summary>
        public MethodInfo JavascriptMethod(string name, string method) => interfaces.TryGetValue(name, out var target)
            ? target.GetType().GetMethods().SingleOrDefault(m => m.GetCustomAttribute<JavascriptInterfaceAttribute>() != null && (m.Name == method || m.GetCustomAttribute<Java.Interop.ExportAttribute>()?.Name == method))
            : null;

        /// <summary>What the page's script does with window.NAME.METHOD(args): the arguments reach the method as its parameters' types.</summary>
        public object CallJavascriptInterface(string name, string method, params object[] args)
        {
            var member = JavascriptMethod(name, method) ?? throw new MissingMethodException(name + "." + method);
            return member.Invoke(interfaces[name], member.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
        }
    }
}

namespace Android.Views
{
    /// <summary>The window's top view: what is added to it (over the activity's content) shows as the window's overlays.</summary>
    internal class DecorView : Android.Widget.FrameLayout
    {
        public DecorView(Context context) : base(context) { Attach(true); }
        public override void OnViewAdded(View child) => WindowManager.Add(child, Context);
        public override void OnViewRemoved(View child) => WindowManager.Remove(child);
    }
}
