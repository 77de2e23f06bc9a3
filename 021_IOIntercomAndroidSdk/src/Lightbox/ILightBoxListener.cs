/*
 * Binds a single-method Java listener. CloseLightBox takes nothing and returns nothing, so an
 * implementer receives no detail with the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Lightbox
{

    [global::Android.Runtime.Register("io/intercom/android/sdk/lightbox/LightBoxListener", "", "IO.Intercom.Android.Sdk.Lightbox.ILightBoxListenerInvoker")]
    public interface ILightBoxListener : IJavaObject, IDisposable, IJavaPeerable
    {

        [global::Android.Runtime.RegisterAttribute("closeLightBox", "()V", "GetCloseLightBoxHandler:IO.Intercom.Android.Sdk.Lightbox.ILightBoxListenerInvoker, Intercom.Droid.SDK.Base")]
        void CloseLightBox();

    }

}
