using Android.Runtime;
using System;
using System.Collections.Generic;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces
{
	/// <summary>
	/// <para>Java docs for <c>io.intercom.android.sdk.blocks.lib.interfaces.AttachmentListBlock</c></para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/blocks/lib/interfaces/AttachmentListBlock", "", "IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IAttachmentListBlockInvoker")]
	public interface IAttachmentListBlock : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// <para>Java docs for <c>AttachmentListBlock.addAttachmentList(List&lt;BlockAttachment&gt;, BlockMetadata, ViewGroup)</c></para>
		/// </summary>
		[global::Android.Runtime.Register ("addAttachmentList", "(Ljava/util/List;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddAttachmentList_Ljava_util_List_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IAttachmentListBlockInvoker, Intercom.Droid.SDK.Base")]
		global::Android.Views.View AddAttachmentList (global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockAttachment> p0, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata p1, global::Android.Views.ViewGroup p2);

	}
}
