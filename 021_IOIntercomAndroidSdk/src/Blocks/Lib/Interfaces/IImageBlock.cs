using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces
{
	// Binding of the Java interface io.intercom.android.sdk.blocks.lib.interfaces.ImageBlock: the renderer of one block kind (only the member this folder implements is bound).
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/lib/interfaces/ImageBlock", "", "IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IImageBlockInvoker")]
	public interface IImageBlock : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		[global::Android.Runtime.Register ("addImage", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IILio/intercom/android/sdk/blocks/lib/BlockAlignment;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddImage_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_BlockAlignment_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IImageBlockInvoker, Intercom.Droid.SDK.Base")]
		global::Android.Views.View AddImage (string p0, string p1, string p2, int p3, int p4, global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment p5, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata p6, global::Android.Views.ViewGroup p7);

	}
}
