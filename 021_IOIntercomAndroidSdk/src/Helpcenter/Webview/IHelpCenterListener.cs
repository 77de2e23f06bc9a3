/*
 * Binds a one-method Java listener that Java calls with no arguments and no return value. An
 * implementation needs a JNI handle, for example by deriving from Java.Lang.Object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Helpcenter.Webview
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/helpcenter/webview/HelpCenterListener", "", "IO.Intercom.Android.Sdk.Helpcenter.Webview.IHelpCenterListenerInvoker")]
    public interface IHelpCenterListener : IJavaObject, IDisposable, IJavaPeerable
    {
        [global::Android.Runtime.RegisterAttribute("onWebViewFinishedLoad", "()V", "GetOnWebViewFinishedLoadHandler:IO.Intercom.Android.Sdk.Helpcenter.Webview.IHelpCenterListenerInvoker, Intercom.Droid.SDK.Base")]
        void OnWebViewFinishedLoad();
    }
}
