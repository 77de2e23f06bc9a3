/*
 * Binds the Java SheetWebViewPresenter, which has two operations: SetUpWebView with no arguments
 * and LoadBundle taking a string. Each has a public virtual method that invokes the Java method
 * through virtual dispatch. Each also has a static callback, created lazily and found by the
 * handler name in its Register attribute, through which Java calls reach a managed override. Only
 * a protected handle constructor is declared, so instances wrap existing Java objects or come from
 * subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Sheets {

	[global::Android.Runtime.Register ("io/intercom/android/sdk/sheets/SheetWebViewPresenter", DoNotGenerateAcw=true)]
	public class SheetWebViewPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and method lookups that the invoke calls below rely on.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/sheets/SheetWebViewPresenter", typeof (SheetWebViewPresenter));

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

		/// <summary>
		/// The runtime uses this constructor to wrap a Java presenter it already holds; transfer
		/// decides whether the wrapper owns that handle.
		/// </summary>
		protected SheetWebViewPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_loadBundle_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The marshaling delegate is built once, on the first request, and then reused for every
		/// later call.
		/// </summary>
		static Delegate GetLoadBundle_Ljava_lang_String_Handler ()
		{
			if (cb_loadBundle_Ljava_lang_String_ == null)
				cb_loadBundle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_LoadBundle_Ljava_lang_String_));
			return cb_loadBundle_Ljava_lang_String_;
		}

		static void n_LoadBundle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string argument is read without taking ownership, because the Java caller still
			// owns that reference.
			string? data = global::Android.Runtime.JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer);
			__this.LoadBundle (data);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("loadBundle", "(Ljava/lang/String;)V", "GetLoadBundle_Ljava_lang_String_Handler")]
		public virtual unsafe void LoadBundle (string? data)
		{
			const string __id = "loadBundle.(Ljava/lang/String;)V";
			// A new local Java string is created for the call and released in the finally block
			// even if the invocation throws.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// The _JniMarshal_PP_V shape carries only the JNI environment and the object pointer and
		/// returns nothing, matching the no-argument void Java method.
		/// </summary>
		static Delegate? cb_setUpWebView;
#pragma warning disable 0169
		static Delegate GetSetUpWebViewHandler ()
		{
			if (cb_setUpWebView == null)
				cb_setUpWebView = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_SetUpWebView));
			return cb_setUpWebView;
		}

		/// <summary>
		/// The managed wrapper is resolved without taking ownership, then the virtual SetUpWebView
		/// is called so a subclass override can run.
		/// </summary>
		static void n_SetUpWebView (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetUpWebView ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setUpWebView", "()V", "GetSetUpWebViewHandler")]
		public virtual unsafe void SetUpWebView ()
		{
			const string __id = "setUpWebView.()V";
			// No argument array is passed because the Java method takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
