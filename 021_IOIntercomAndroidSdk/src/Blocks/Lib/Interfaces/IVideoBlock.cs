/*
 * Binds a Java interface with one method that takes two strings around a VideoProvider, then a
 * BlockMetadata and a parent ViewGroup, and returns an Android View.
 */
using System;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces
{

    /// <summary>
    /// The first argument names the Java interface, and the third names the invoker type used to
    /// wrap Java objects that implement it.
    /// </summary>
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/lib/interfaces/VideoBlock", "", "IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IVideoBlockInvoker")]
    public interface IVideoBlock : IJavaObject, IDisposable, IJavaPeerable
    {

        /// <summary>
        /// p0 and p2 are both Java Strings, so swapping them at a call site still compiles but
        /// silently changes the meaning.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("addVideo", "(Ljava/lang/String;Lio/intercom/android/sdk/blocks/lib/VideoProvider;Ljava/lang/String;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddVideo_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_VideoProvider_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IVideoBlockInvoker, Intercom.Droid.SDK.Base")]
        global::Android.Views.View AddVideo(string p0, VideoProvider p1, string p2, IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata p3, global::Android.Views.ViewGroup p4);

    }

}
