// Stand-in members of Mono.Android for JalvoFen's web content and banners: the page script's calls into a web view's JavaScript interfaces, and views added to a window's decor view.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public partial class WebView
    {
        /// <summary>What the page's script does with window.NAME.METHOD(args): only the methods marked [JavascriptInterface] answer.</summary>
        public object CallJavascriptInterface(string name, string method, params object[] args)
        {
            var target = interfaces[name];
            var member = target.GetType().GetMethods().Single(m => m.Name == method && m.GetCustomAttribute<JavascriptInterfaceAttribute>() != null);
            return member.Invoke(target, args);
        }
    }
}

namespace Android.Views
{
    /// <summary>The window's top view: what is added to it (over the activity's content) shows as the window's overlays.</summary>
    internal class DecorView : Android.Widget.FrameLayout
    {
        public DecorView(Context context) : base(context) { }
        public override void OnViewAdded(View child) => WindowManager.Overlays.Add(child);
        public override void OnViewRemoved(View child) => WindowManager.Overlays.Remove(child);
    }
}
