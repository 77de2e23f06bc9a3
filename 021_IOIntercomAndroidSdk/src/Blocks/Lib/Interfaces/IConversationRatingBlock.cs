using Android.Runtime;
using System;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces
{
	/// <summary>
	/// <para>Java docs for <c>io.intercom.android.sdk.blocks.lib.interfaces.ConversationRatingBlock</c></para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/blocks/lib/interfaces/ConversationRatingBlock", "", "IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IConversationRatingBlockInvoker")]
	public interface IConversationRatingBlock : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// <para>Java docs for <c>ConversationRatingBlock.addConversationRatingBlock(ConversationRating, BlockMetadata, ViewGroup)</c></para>
		/// </summary>
		[global::Android.Runtime.Register ("addConversationRatingBlock", "(Lio/intercom/android/sdk/blocks/lib/models/ConversationRating;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddConversationRatingBlock_Lio_intercom_android_sdk_blocks_lib_models_ConversationRating_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IConversationRatingBlockInvoker, Intercom.Droid.SDK.Base")]
		global::Android.Views.View AddConversationRatingBlock (global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.ConversationRating p0, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata p1, global::Android.Views.ViewGroup p2);

	}
}
