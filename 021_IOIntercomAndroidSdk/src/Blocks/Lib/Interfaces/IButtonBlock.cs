using Android.Runtime;
using System;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces
{
	/// <summary>
	/// <para>Java docs for <c>io.intercom.android.sdk.blocks.lib.interfaces.ButtonBlock</c></para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/blocks/lib/interfaces/ButtonBlock", "", "IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IButtonBlockInvoker")]
	public interface IButtonBlock : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// <para>Java docs for <c>ButtonBlock.addButton(Spanned, String, BlockAlignment, BlockMetadata, ViewGroup)</c></para>
		/// </summary>
		[global::Android.Runtime.Register ("addButton", "(Landroid/text/Spanned;Ljava/lang/String;Lio/intercom/android/sdk/blocks/lib/BlockAlignment;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddButton_Landroid_text_Spanned_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_BlockAlignment_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IButtonBlockInvoker, Intercom.Droid.SDK.Base")]
		global::Android.Views.View AddButton (global::Android.Text.ISpanned p0, string p1, global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment p2, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata p3, global::Android.Views.ViewGroup p4);

	}
}
