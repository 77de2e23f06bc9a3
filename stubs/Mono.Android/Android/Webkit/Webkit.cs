// Stand-in for Android.Webkit (Mono.Android): a WebView that keeps the URL or HTML it is given and tells its
// WebViewClient that the page started and finished loading; no page is rendered and no script runs.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Webkit
{
    public partial class WebView : Android.Widget.FrameLayout
    {
        readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object>();
        WebViewClient client;
        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public string Html { get; private set; }
        public void SetWebViewClient(WebViewClient client) => this.client = client;
        public void SetWebChromeClient(WebChromeClient client) { }
        public void AddJavascriptInterface(Java.Lang.Object obj, string name) => interfaces[name] = obj;
        public void RemoveJavascriptInterface(string name) => interfaces.Remove(name);
        // A javascript: URL runs a script in the page shown (none runs here); it loads nothing.
        public void LoadUrl(string url) { if (url.StartsWith("javascript:")) return; Url = url; Html = null; Loaded(); }
        public void LoadUrl(string url, IDictionary<string, string> additionalHttpHeaders) => LoadUrl(url);
        public void LoadData(string data, string mimeType, string encoding) { Html = data; Url = null; Loaded(); }
        public void ClearCache(bool includeDiskFiles) { }
        public void EvaluateJavascript(string script, IValueCallback resultCallback) => resultCallback?.OnReceiveValue(new Java.Lang.String("null"));
        void Loaded() { client?.OnPageStarted(this, Url, null); client?.OnPageFinished(this, Url); }
    }

    public partial class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; }
        public void SetSupportZoom(bool support) { }
        public void SetAppCacheEnabled(bool flag) { }
    }

    public interface IValueCallback : IJavaObject { void OnReceiveValue(Java.Lang.Object value); }
    public interface IWebResourceRequest : IJavaObject { Android.Net.Uri Url { get; } }

    public partial class WebViewClient : Java.Lang.Object
    {
        public WebViewClient() { }
        public virtual void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;
        public virtual void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl) { }
    }

    public enum ClientError { }

    public class WebChromeClient : Java.Lang.Object
    {
    }

    public partial class CookieManager : Java.Lang.Object
    {
        public static CookieManager Instance { get; } = new CookieManager();
        public void SetAcceptCookie(bool accept) { }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute { }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}
