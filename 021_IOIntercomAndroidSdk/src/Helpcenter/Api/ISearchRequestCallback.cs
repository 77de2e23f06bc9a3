/*
 * Binds a Java callback that reports a list of HelpCenterArticleSearchResult objects, an int error
 * code, or a parameterless failure.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace IO.Intercom.Android.Sdk.Helpcenter.Api
{

    [global::Android.Runtime.Register("io/intercom/android/sdk/helpcenter/api/SearchRequestCallback", "", "IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallbackInvoker")]
    public interface ISearchRequestCallback : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// This OnComplete has the same JNI signature, (Ljava/util/List;)V, as the collection
        /// callback's. Only the Java interface name in Register and the managed element type keep
        /// the two apart.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onComplete", "(Ljava/util/List;)V", "GetOnComplete_Ljava_util_List_Handler:IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallbackInvoker, Intercom.Droid.SDK.Base")]
        void OnComplete(IList<HelpCenterArticleSearchResult> response);

        [global::Android.Runtime.RegisterAttribute("onError", "(I)V", "GetOnError_IHandler:IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallbackInvoker, Intercom.Droid.SDK.Base")]
        void OnError(int errorCode);

        [global::Android.Runtime.RegisterAttribute("onFailure", "()V", "GetOnFailureHandler:IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallbackInvoker, Intercom.Droid.SDK.Base")]
        void OnFailure();

    }

}
