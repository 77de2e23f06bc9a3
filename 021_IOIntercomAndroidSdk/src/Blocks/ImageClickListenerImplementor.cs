/*
 * A Java object whose onImageClicked calls are forwarded to a managed EventHandler. The
 * constructor starts creating the Java instance, takes over its local reference, finishes
 * creation, and then stores the sender passed with each event.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Blocks {

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/interface[@name='ImageClickListener']"
	[global::Android.Runtime.RegisterAttribute ("mono/io/intercom/android/sdk/blocks/ImageClickListenerImplementor")]
	internal sealed class IImageClickListenerImplementor : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Blocks.IImageClickListener {
		object sender;

		public IImageClickListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/intercom/android/sdk/blocks/ImageClickListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}


#pragma warning disable 0169
		public void OnImageClicked (string p0, string p1, global::Android.Widget.ImageView p2, int p3, int p4)

		{
			// Handler is copied to a local so it cannot turn null between the check and the call;
			// if no handler is set, the click is dropped.
			var __h = Handler;
			if (__h != null)
				__h (sender, new ImageClickEventArgs  (p0, p1, p2, p3, p4));
		}
#pragma warning restore 0169

		public EventHandler<ImageClickEventArgs> Handler;

		/// <summary>
		/// True when no handler is attached.
		/// </summary>
		internal static bool __IsEmpty (IImageClickListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
