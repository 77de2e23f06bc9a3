using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces
{
	// Binding of the Java interface io.intercom.android.sdk.blocks.lib.interfaces.MessengerCardBlock: the renderer of one block kind (only the member this folder implements is bound).
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/lib/interfaces/MessengerCardBlock", "", "IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IMessengerCardBlockInvoker")]
	public interface IMessengerCardBlock : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		[global::Android.Runtime.Register ("addCard", "(Ljava/lang/String;Ljava/lang/String;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddCard_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IMessengerCardBlockInvoker, Intercom.Droid.SDK.Base")]
		global::Android.Views.View AddCard (string p0, string p1, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata p2, global::Android.Views.ViewGroup p3);

	}
}
