/*
 * Binds a Java callback with three outcome methods. OnComplete receives a
 * HelpCenterCollectionContent, OnError receives an int code, and OnFailure carries no data. The
 * interface does not state whether one or several of them are called for a request.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Helpcenter.Api
{

    [global::Android.Runtime.Register("io/intercom/android/sdk/helpcenter/api/CollectionContentRequestCallback", "", "IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallbackInvoker")]
    public interface ICollectionContentRequestCallback : IJavaObject, IDisposable, IJavaPeerable
    {

        /// <summary>
        /// The response is the managed wrapper of the Java HelpCenterCollectionContent object named
        /// in the JNI signature.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onComplete", "(Lio/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent;)V", "GetOnComplete_Lio_intercom_android_sdk_helpcenter_sections_HelpCenterCollectionContent_Handler:IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallbackInvoker, Intercom.Droid.SDK.Base")]
        void OnComplete(IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterCollectionContent response);

        /// <summary>
        /// The signature (I)V means errorCode arrives as a Java int and maps directly to a C# int.
        /// Its values are not interpreted here.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onError", "(I)V", "GetOnError_IHandler:IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallbackInvoker, Intercom.Droid.SDK.Base")]
        void OnError(int errorCode);

        [global::Android.Runtime.RegisterAttribute("onFailure", "()V", "GetOnFailureHandler:IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallbackInvoker, Intercom.Droid.SDK.Base")]
        void OnFailure();

    }

}
