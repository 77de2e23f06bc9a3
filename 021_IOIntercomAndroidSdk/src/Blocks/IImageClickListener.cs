using Android.Runtime;
using System;

namespace IO.Intercom.Android.Sdk.Blocks
{
	/// <summary>
	/// <para>Class for clicking on an Image in Blocks </para><para>Java docs for <c>io.intercom.android.sdk.blocks.ImageClickListener</c></para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/blocks/ImageClickListener", "", "IO.Intercom.Android.Sdk.Blocks.IImageClickListenerInvoker")]
	public interface IImageClickListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// <para>Called when image is clicked </para>
		/// <para>Java docs for <c>ImageClickListener.onImageClicked(String, String, ImageView, int, int)</c></para>
		/// </summary>
		[global::Android.Runtime.Register ("onImageClicked", "(Ljava/lang/String;Ljava/lang/String;Landroid/widget/ImageView;II)V", "GetOnImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_IIHandler:IO.Intercom.Android.Sdk.Blocks.IImageClickListenerInvoker, Intercom.Droid.SDK.Base")]
		void OnImageClicked (string p0, string p1, global::Android.Widget.ImageView p2, int p3, int p4);

	}
}
