/*
 * Binds a Java callback that reports a result as a list of HelpCenterCollection objects, an int
 * error code, or a parameterless failure.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;
using IO.Intercom.Android.Sdk.Helpcenter.Collections;

namespace IO.Intercom.Android.Sdk.Helpcenter.Api
{

    [global::Android.Runtime.Register("io/intercom/android/sdk/helpcenter/api/CollectionRequestCallback", "", "IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallbackInvoker")]
    public interface ICollectionRequestCallback : IJavaObject, IDisposable, IJavaPeerable
    {

        /// <summary>
        /// The signature names a raw java.util.List, which surfaces as
        /// IList&lt;HelpCenterCollection&gt;. The element type is therefore checked only on the
        /// managed side.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onComplete", "(Ljava/util/List;)V", "GetOnComplete_Ljava_util_List_Handler:IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallbackInvoker, Intercom.Droid.SDK.Base")]
        void OnComplete(IList<HelpCenterCollection> response);

        [global::Android.Runtime.RegisterAttribute("onError", "(I)V", "GetOnError_IHandler:IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallbackInvoker, Intercom.Droid.SDK.Base")]
        void OnError(int errorCode);

        /// <summary>
        /// Unlike OnError, this method receives no code, so an implementer cannot tell different
        /// failures apart through it.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onFailure", "()V", "GetOnFailureHandler:IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallbackInvoker, Intercom.Droid.SDK.Base")]
        void OnFailure();

    }

}
