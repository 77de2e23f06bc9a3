using Android.Runtime;
using System;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces
{
	/// <summary>
	/// <para>Java docs for <c>io.intercom.android.sdk.blocks.lib.interfaces.FacebookBlock</c></para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/blocks/lib/interfaces/FacebookBlock", "", "IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IFacebookBlockInvoker")]
	public interface IFacebookBlock : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// <para>Java docs for <c>FacebookBlock.addFacebookButton(String, BlockAlignment, BlockMetadata, ViewGroup)</c></para>
		/// </summary>
		[global::Android.Runtime.Register ("addFacebookButton", "(Ljava/lang/String;Lio/intercom/android/sdk/blocks/lib/BlockAlignment;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddFacebookButton_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_BlockAlignment_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IFacebookBlockInvoker, Intercom.Droid.SDK.Base")]
		global::Android.Views.View AddFacebookButton (string p0, global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment p1, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata p2, global::Android.Views.ViewGroup p3);

	}
}
