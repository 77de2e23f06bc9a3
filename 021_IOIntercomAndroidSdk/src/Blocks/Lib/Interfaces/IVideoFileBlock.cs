/*
 * Binds a Java interface with one method that takes three strings, a BlockMetadata and a parent
 * ViewGroup, and returns an Android View for that input.
 */
using System;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using IO.Intercom.Android.Sdk.Blocks.Lib.Models;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces
{

    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/lib/interfaces/VideoFileBlock", "", "IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IVideoFileBlockInvoker")]
    public interface IVideoFileBlock : IJavaObject, IDisposable, IJavaPeerable
    {

        /// <summary>
        /// p0, p1 and p2 are all Java Strings, so the compiler cannot catch them being passed in
        /// the wrong order. Only the BlockMetadata and ViewGroup positions are type-checked.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("addVideoFile", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddVideoFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IVideoFileBlockInvoker, Intercom.Droid.SDK.Base")]
        global::Android.Views.View AddVideoFile(string p0, string p1, string p2, BlockMetadata p3, global::Android.Views.ViewGroup p4);

    }

}
