/*
 * Binds a Java interface whose one method takes a string, a BlockAlignment, a BlockMetadata and a
 * parent ViewGroup, and returns an Android View. An implementer must satisfy IJavaObject and
 * IJavaPeerable; deriving from Java.Lang.Object supplies the JNI handle they need.
 */
using System;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using IO.Intercom.Android.Sdk.Blocks.Lib.Models;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/lib/interfaces/TwitterBlock", "", "IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ITwitterBlockInvoker")]
    public interface ITwitterBlock : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The JNI signature and the C# parameters must stay in step: the Java String,
        /// BlockAlignment, BlockMetadata and ViewGroup map to p0 through p3 in that order, and the
        /// Java View return maps to the C# View.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("addTwitterButton", "(Ljava/lang/String;Lio/intercom/android/sdk/blocks/lib/BlockAlignment;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddTwitterButton_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_BlockAlignment_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ITwitterBlockInvoker, Intercom.Droid.SDK.Base")]
        global::Android.Views.View AddTwitterButton(string p0, BlockAlignment p1, BlockMetadata p2, global::Android.Views.ViewGroup p3);
    }
}
