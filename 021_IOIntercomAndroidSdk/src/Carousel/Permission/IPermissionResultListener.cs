/*
 * Binds a Java listener with four parameterless void methods: one requests background location
 * permission, and three report the outcome as granted, denied temporarily or denied permanently.
 * Java reaches a managed implementation through the handler named in each RegisterAttribute, and
 * the implementation must be a Java peer object such as a Java.Lang.Object subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Carousel.Permission
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/carousel/permission/PermissionResultListener", "", "IO.Intercom.Android.Sdk.Carousel.Permission.IPermissionResultListenerInvoker")]
    public interface IPermissionResultListener : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The signature ()V means no arguments and no return value. The three show methods share
        /// it, so the outcome is carried by which method is called, not by any parameter.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("requestBackgroundLocationPermission", "()V", "GetRequestBackgroundLocationPermissionHandler:IO.Intercom.Android.Sdk.Carousel.Permission.IPermissionResultListenerInvoker, Intercom.Droid.SDK.Base")]
        void RequestBackgroundLocationPermission();

        [global::Android.Runtime.RegisterAttribute("showDeniedPermanently", "()V", "GetShowDeniedPermanentlyHandler:IO.Intercom.Android.Sdk.Carousel.Permission.IPermissionResultListenerInvoker, Intercom.Droid.SDK.Base")]
        void ShowDeniedPermanently();

        [global::Android.Runtime.RegisterAttribute("showDeniedTemporarily", "()V", "GetShowDeniedTemporarilyHandler:IO.Intercom.Android.Sdk.Carousel.Permission.IPermissionResultListenerInvoker, Intercom.Droid.SDK.Base")]
        void ShowDeniedTemporarily();

        [global::Android.Runtime.RegisterAttribute("showGranted", "()V", "GetShowGrantedHandler:IO.Intercom.Android.Sdk.Carousel.Permission.IPermissionResultListenerInvoker, Intercom.Droid.SDK.Base")]
        void ShowGranted();
    }
}
