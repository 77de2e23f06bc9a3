/*
 * Binds a Java listener with two parameterless void methods. Java invokes each one through the
 * handler named in its RegisterAttribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Views
{

    [global::Android.Runtime.Register("io/intercom/android/sdk/views/EndlessScrollListener", "", "IO.Intercom.Android.Sdk.Views.IEndlessScrollListenerInvoker")]
    public interface IEndlessScrollListener : IJavaObject, IDisposable, IJavaPeerable
    {

        [global::Android.Runtime.RegisterAttribute("onLoadMore", "()V", "GetOnLoadMoreHandler:IO.Intercom.Android.Sdk.Views.IEndlessScrollListenerInvoker, Intercom.Droid.SDK.Base")]
        void OnLoadMore();

        /// <summary>
        /// Despite the Set prefix, this is a method, not a property. The Java name is
        /// setOverScrollColour with signature ()V, so no colour value is passed.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("setOverScrollColour", "()V", "GetSetOverScrollColourHandler:IO.Intercom.Android.Sdk.Views.IEndlessScrollListenerInvoker, Intercom.Droid.SDK.Base")]
        void SetOverScrollColour();

    }
}
