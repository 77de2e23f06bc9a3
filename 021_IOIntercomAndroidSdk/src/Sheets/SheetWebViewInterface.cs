/*
 * Binds the Java SheetWebViewInterface, which has a single action method taking a JSON string. A
 * .NET call to HandleAction creates a Java string and invokes the Java method through virtual
 * dispatch. A Java call arrives at n_HandleAction_Ljava_lang_String_, which finds the managed
 * wrapper and calls the virtual HandleAction, so a managed subclass override can receive the
 * action.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Sheets {

	[global::Android.Runtime.Register ("io/intercom/android/sdk/sheets/SheetWebViewInterface", DoNotGenerateAcw=true)]
	public class SheetWebViewInterface : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and method lookups that every member of this type uses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/sheets/SheetWebViewInterface", typeof (SheetWebViewInterface));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SheetWebViewInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_handleAction_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the callback under the name registered on HandleAction, creating it only on the
		/// first request.
		/// </summary>
		static Delegate GetHandleAction_Ljava_lang_String_Handler ()
		{
			if (cb_handleAction_Ljava_lang_String_ == null)
				cb_handleAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_HandleAction_Ljava_lang_String_));
			return cb_handleAction_Ljava_lang_String_;
		}

		static void n_HandleAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionJson)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used because the argument reference belongs to the JNI caller, so
			// this code must not free it.
			string? actionJson = global::Android.Runtime.JNIEnv.GetString (native_actionJson, JniHandleOwnership.DoNotTransfer);
			__this.HandleAction (actionJson);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("handleAction", "(Ljava/lang/String;)V", "GetHandleAction_Ljava_lang_String_Handler")]
		public virtual unsafe void HandleAction (string? actionJson)
		{
			const string __id = "handleAction.(Ljava/lang/String;)V";
			// The Java string made here is a local reference, deleted in the finally block whether
			// or not the call throws.
			IntPtr native_actionJson = global::Android.Runtime.JNIEnv.NewString (actionJson);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_actionJson);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_actionJson);
			}
		}
	}
}
