/*
 * Lets managed code hold a Java object that implements the ButtonClickListener interface and call
 * it through IButtonClickListener. On construction the invoker checks that the handle is an
 * instance of that interface. It then keeps a global reference to the object's own class, and
 * per-instance caches of the onButtonClicked and shouldHandleClicks method IDs are looked up
 * against that class. Calls in the other direction, from Java into managed implementations, enter
 * through the static handler getters and their n_ methods, which find the managed object behind
 * the Java reference and forward to it. Dispose releases the global class reference before base
 * disposal.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/ButtonClickListener", DoNotGenerateAcw=true)]
	internal partial class IButtonClickListenerInvoker : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Blocks.IButtonClickListener {

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, not the interface;
		/// created in the constructor and freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves a Java handle to an IButtonClickListener through the runtime object lookup,
		/// with transfer deciding who owns the reference.
		/// </summary>
		public static new global::IO.Intercom.Android.Sdk.Blocks.IButtonClickListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.IButtonClickListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the Java
		/// interface throws InvalidCastException naming its actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.blocks.ButtonClickListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference only while it is non-zero and then zeroes it, so a
		/// repeated Dispose does not delete it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Uses the object's runtime class rather than the interface class, so the method IDs come
		/// from the implementing class. The local class reference is promoted to a global one and
		/// then released.
		/// </summary>
		public IButtonClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr lrefClass = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (lrefClass);
			JNIEnv.DeleteLocalRef (lrefClass);
		}

		/// <summary>
		/// Delegate cached on the first call to the getter below and reused after that.
		/// </summary>
		static Delegate? cb_onButtonClicked_Landroid_view_View_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnButtonClicked_Landroid_view_View_Ljava_lang_String_Handler ()
		{
			if (cb_onButtonClicked_Landroid_view_View_Ljava_lang_String_ == null)
				cb_onButtonClicked_Landroid_view_View_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnButtonClicked_Landroid_view_View_Ljava_lang_String_);
			return cb_onButtonClicked_Landroid_view_View_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for calls from Java. It resolves the managed listener and the view from
		/// borrowed references, converts the string, and forwards both to OnButtonClicked.
		/// </summary>
		static void n_OnButtonClicked_Landroid_view_View_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IO.Intercom.Android.Sdk.Blocks.IButtonClickListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.IButtonClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnButtonClicked (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance after the first lookup against class_ref.
		/// </summary>
		IntPtr id_onButtonClicked_Landroid_view_View_Ljava_lang_String_;
		/// <summary>
		/// Calls onButtonClicked on the wrapped Java object. A null view is sent as a Java null,
		/// and the string is copied into a new local Java string that is deleted after the call.
		/// </summary>
		public unsafe void OnButtonClicked (global::Android.Views.View? p0, string? p1)
		{
			if (id_onButtonClicked_Landroid_view_View_Ljava_lang_String_ == IntPtr.Zero)
				id_onButtonClicked_Landroid_view_View_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onButtonClicked", "(Landroid/view/View;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_onButtonClicked_Landroid_view_View_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for shouldHandleClicks, filled on the first call to its getter.
		/// </summary>
		static Delegate? cb_shouldHandleClicks;
#pragma warning disable 0169
		static Delegate GetShouldHandleClicksHandler ()
		{
			if (cb_shouldHandleClicks == null)
				cb_shouldHandleClicks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldHandleClicks);
			return cb_shouldHandleClicks;
		}

		/// <summary>
		/// Forwards a Java shouldHandleClicks call to the managed implementation and returns its
		/// answer as the JNI boolean.
		/// </summary>
		static bool n_ShouldHandleClicks (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.IButtonClickListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.IButtonClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ShouldHandleClicks ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the ()Z method ID, looked up once against class_ref.
		/// </summary>
		IntPtr id_shouldHandleClicks;
		public bool ShouldHandleClicks ()
		{
			if (id_shouldHandleClicks == IntPtr.Zero)
				id_shouldHandleClicks = JNIEnv.GetMethodID (class_ref, "shouldHandleClicks", "()Z");
			// Calls shouldHandleClicks on the wrapped Java object and returns the boolean it gives
			// back.
			return JNIEnv.CallBooleanMethod (Handle, id_shouldHandleClicks);
		}

		/// <summary>
		/// The interface class itself, used by Validate for the instance check; unlike class_ref it
		/// is the same for every object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Interface implementation - inherited members don't require generation on the managed side.")]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-object class reference rather than the interface class held by _members.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Member table keyed to the Java interface name but tied to this invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/ButtonClickListener", typeof (IButtonClickListenerInvoker));
	}
}
