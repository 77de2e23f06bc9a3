using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces
{
	// Binding of the Java interface io.intercom.android.sdk.blocks.lib.interfaces.ImageTextBlock: the renderer of one block kind (only the member this folder implements is bound).
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/lib/interfaces/ImageTextBlock", "", "IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IImageTextBlockInvoker")]
	public interface IImageTextBlock : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		[global::Android.Runtime.Register ("addImageText", "(Landroid/text/Spanned;Landroid/text/Spanned;Ljava/lang/String;Ljava/lang/String;IILio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddImageText_Landroid_text_Spanned_Landroid_text_Spanned_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IImageTextBlockInvoker, Intercom.Droid.SDK.Base")]
		global::Android.Views.View AddImageText (global::Android.Text.ISpanned p0, global::Android.Text.ISpanned p1, string p2, string p3, int p4, int p5, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata p6, global::Android.Views.ViewGroup p7);

	}
}
