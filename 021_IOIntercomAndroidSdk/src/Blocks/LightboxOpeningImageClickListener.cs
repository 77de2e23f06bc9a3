/*
 * Binds Java's LightboxOpeningImageClickListener, a concrete class that implements the image-click
 * listener interface. A managed call to OnImageClicked turns the two URLs into Java strings and
 * packs them with the ImageView handle, width and height into a five-slot array. It then invokes
 * the Java method virtually. A Java call arrives through the static callback, which wraps the
 * handles and calls the virtual managed method, so a managed subclass override takes effect.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='LightboxOpeningImageClickListener']"
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/blocks/LightboxOpeningImageClickListener", DoNotGenerateAcw=true)]
	public class LightboxOpeningImageClickListener : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Blocks.IImageClickListener {

		/// <summary>
		/// Peer metadata for this Java class; class_ref, ThresholdClass and the invocation all read
		/// from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/LightboxOpeningImageClickListener", typeof (LightboxOpeningImageClickListener));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java instance; transfer decides whether the wrapper owns the
		/// reference.
		/// </summary>
		protected LightboxOpeningImageClickListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_onImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is created on the first request and then reused; its name is the connector
		/// given in the Register attribute on OnImageClicked.
		/// </summary>
		static Delegate GetOnImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_IIHandler ()
		{
			if (cb_onImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II == null)
				cb_onImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLII_V) n_OnImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II);
			return cb_onImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II;
		}

		/// <summary>
		/// Arguments arrive in the order image URL, link URL, image view, width, height. The
		/// references stay owned by Java, which is why DoNotTransfer is used.
		/// </summary>
		static void n_OnImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II (IntPtr jnienv, IntPtr native__this, IntPtr native_imageUrl, IntPtr native_linkUrl, IntPtr native_imageView, int width, int height)
		{
			global::IO.Intercom.Android.Sdk.Blocks.LightboxOpeningImageClickListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.LightboxOpeningImageClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string imageUrl = JNIEnv.GetString (native_imageUrl, JniHandleOwnership.DoNotTransfer);
			string linkUrl = JNIEnv.GetString (native_linkUrl, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.ImageView imageView = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_imageView, JniHandleOwnership.DoNotTransfer);
			__this.OnImageClicked (imageUrl, linkUrl, imageView, width, height);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("onImageClicked", "(Ljava/lang/String;Ljava/lang/String;Landroid/widget/ImageView;II)V", "GetOnImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_IIHandler")]
		public virtual unsafe void OnImageClicked (string imageUrl, string linkUrl, global::Android.Widget.ImageView imageView, int width, int height)
		{
			// Local string references are made outside the try so the finally block deletes them
			// after the call, including when it throws.
			global::System.IntPtr native_imageUrl = global::Android.Runtime.JNIEnv.NewString (imageUrl);
			global::System.IntPtr native_linkUrl = global::Android.Runtime.JNIEnv.NewString (linkUrl);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_imageUrl);
				__args [1] = new JniArgumentValue (native_linkUrl);
				// A null imageView is passed to Java as a null reference.
				__args [2] = new JniArgumentValue ((object) imageView == null ? IntPtr.Zero : ((global::Java.Lang.Object) imageView).Handle);
				__args [3] = new JniArgumentValue (width);
				__args [4] = new JniArgumentValue (height);
				// Invoked virtually by name and signature, so a Java subclass override is
				// honoured.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onImageClicked.(Ljava/lang/String;Ljava/lang/String;Landroid/widget/ImageView;II)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_imageUrl);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_linkUrl);
				// Keeps imageView reachable until the Java call ends, so its handle stays valid
				// throughout.
				GC.KeepAlive (imageView);
			}
		}

	}
}
