/*
 * Binds a Java interface with one method that takes a list of strings, a BlockMetadata and a
 * parent ViewGroup, and returns an Android View built from them.
 */
using System;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using System.Collections.Generic;
using IO.Intercom.Android.Sdk.Blocks.Lib.Models;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/blocks/lib/interfaces/UnorderedListBlock", "", "IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IUnorderedListBlockInvoker")]
    public interface IUnorderedListBlock : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The signature names a raw java.util.List, which surfaces here as IList&lt;string&gt; p0.
        /// The element type is therefore enforced only on the managed side, not by the JNI
        /// signature.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("addUnorderedList", "(Ljava/util/List;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddUnorderedList_Ljava_util_List_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IUnorderedListBlockInvoker, Intercom.Droid.SDK.Base")]
        global::Android.Views.View AddUnorderedList(IList<string> p0, BlockMetadata p1, global::Android.Views.ViewGroup p2);
    }
}
