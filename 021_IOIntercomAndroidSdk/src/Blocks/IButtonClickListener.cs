using Android.Runtime;
using System;

namespace IO.Intercom.Android.Sdk.Blocks
{
	/// <summary>
	/// <para>Simple Listener for clicks on a button in Intercom Blocks </para><para>Java docs for <c>io.intercom.android.sdk.blocks.ButtonClickListener</c></para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/blocks/ButtonClickListener", "", "IO.Intercom.Android.Sdk.Blocks.IButtonClickListenerInvoker")]
	public interface IButtonClickListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// <para>Called when a button is clicked </para>
		/// <para>Java docs for <c>ButtonClickListener.onButtonClicked(View, String)</c></para>
		/// </summary>
		[global::Android.Runtime.Register ("onButtonClicked", "(Landroid/view/View;Ljava/lang/String;)V", "GetOnButtonClicked_Landroid_view_View_Ljava_lang_String_Handler:IO.Intercom.Android.Sdk.Blocks.IButtonClickListenerInvoker, Intercom.Droid.SDK.Base")]
		void OnButtonClicked (global::Android.Views.View p0, string p1);

		/// <summary>
		/// <para>Called to check whether this block should handle clicks or not </para>
		/// <para>Java docs for <c>ButtonClickListener.shouldHandleClicks()</c></para>
		/// </summary>
		[global::Android.Runtime.Register ("shouldHandleClicks", "()Z", "GetShouldHandleClicksHandler:IO.Intercom.Android.Sdk.Blocks.IButtonClickListenerInvoker, Intercom.Droid.SDK.Base")]
		bool ShouldHandleClicks ();
	}
}
