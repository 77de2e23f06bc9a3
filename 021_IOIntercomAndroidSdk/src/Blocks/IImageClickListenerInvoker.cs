/*
 * Lets managed code call onImageClicked on any Java object that implements the Java image-click
 * listener, and provides the native callback through which Java reaches a managed implementation.
 * The constructor checks that the handle is an instance of the Java interface, then keeps a global
 * reference to the object's concrete class. OnImageClicked finds the method ID on that class on
 * its first call and reuses it afterwards. Dispose releases the class reference before the base
 * disposal runs.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Blocks {
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/blocks/ImageClickListener", DoNotGenerateAcw=true)]
	internal class IImageClickListenerInvoker : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Blocks.IImageClickListener {
		/// <summary>
		/// Peer metadata keyed by the Java interface name; java_class_ref reads the interface class
		/// from it, and only Validate uses that.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/ImageClickListener", typeof (IImageClickListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the wrapped object's concrete class, not the interface class; it is IntPtr.Zero
		/// once Dispose has run.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference created in the constructor and released in Dispose; method IDs are
		/// looked up against it.
		/// </summary>
		IntPtr class_ref;

		public static IImageClickListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IImageClickListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes over the handle, so a handle of the wrong Java
		/// type throws InvalidCastException and no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.blocks.ImageClickListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard and the reset that follows stop a second Dispose from deleting the same
			// global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IImageClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only during the current
			// native frame. It is promoted to a global reference and the local one is deleted at
			// once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II;
#pragma warning disable 0169
		/// <summary>
		/// Creates the native-callable delegate once and caches it in the static field; its name
		/// matches the connector in the interface's Register attribute.
		/// </summary>
		static Delegate GetOnImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_IIHandler ()
		{
			if (cb_onImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II == null)
				cb_onImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLII_V) n_OnImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II);
			return cb_onImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II;
		}

		/// <summary>
		/// Entry point when Java calls onImageClicked. Each handle is wrapped with DoNotTransfer
		/// because the Java caller keeps its references, and the call then goes to the managed
		/// listener.
		/// </summary>
		static void n_OnImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4)
		{
			global::IO.Intercom.Android.Sdk.Blocks.IImageClickListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.IImageClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.ImageView p2 = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnImageClicked (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_onImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II;
		public unsafe void OnImageClicked (string p0, string p1, global::Android.Widget.ImageView p2, int p3, int p4)
		{
			// The method ID is resolved on the concrete class the first time and cached per
			// instance.
			if (id_onImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II == IntPtr.Zero)
				id_onImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II = JNIEnv.GetMethodID (class_ref, "onImageClicked", "(Ljava/lang/String;Ljava/lang/String;Landroid/widget/ImageView;II)V");
			// Both strings become new Java local references, which are deleted after the call. A
			// null ImageView is passed as a null handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod  (Handle, id_onImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_II, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}
}
