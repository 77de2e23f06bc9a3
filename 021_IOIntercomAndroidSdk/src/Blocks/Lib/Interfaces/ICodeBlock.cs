using Android.Runtime;
using System;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces
{
	/// <summary>
	/// <para>Java docs for <c>io.intercom.android.sdk.blocks.lib.interfaces.CodeBlock</c></para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/blocks/lib/interfaces/CodeBlock", "", "IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ICodeBlockInvoker")]
	public interface ICodeBlock : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// <para>Java docs for <c>CodeBlock.addCode(Spanned, BlockMetadata, ViewGroup)</c></para>
		/// </summary>
		[global::Android.Runtime.Register ("addCode", "(Landroid/text/Spanned;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddCode_Landroid_text_Spanned_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ICodeBlockInvoker, Intercom.Droid.SDK.Base")]
		global::Android.Views.View AddCode (global::Android.Text.ISpanned p0, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata p1, global::Android.Views.ViewGroup p2);

	}
}
