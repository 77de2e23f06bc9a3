/*
 * Exposes a Java sheet activity class to managed code through JNI. Each public method forwards to
 * the same-named Java method, found by name plus JNI signature through the shared static _members
 * table. Calls coming from Java run the other way, through the static n_ handlers: each finds the
 * managed peer for the Java object and calls the virtual managed method, so a managed subclass
 * override receives the call. The connector named in each Register attribute builds the delegate
 * for its handler on first use and caches it in a static field. BuildIntent returns the Intent
 * that the static Java buildIntent produces from a context, sheet URL, parameter map, card URI and
 * conversation id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using IO.Intercom.Android.Sdk.Sheets;
using IO.Intercom.Android.Sdk.Views;

using Java.Interop;
using Java.Lang;

using Object = Java.Lang.Object;

namespace IO.Intercom.Android.Sdk.Activities
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomSheetActivity']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/activities/IntercomSheetActivity", DoNotGenerateAcw=true)]
	public class IntercomSheetActivity : global::IO.Intercom.Android.Sdk.Activities.IntercomBaseActivity, global::IO.Intercom.Android.Sdk.Sheets.ISheetListener, global::IO.Intercom.Android.Sdk.Views.IntercomToolbar.IListener {
		/// <summary>
		/// Binds this type to its Java class name, and every method lookup below resolves against
		/// this table, so this class path must match the one in the Register attribute on the
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/activities/IntercomSheetActivity", typeof (IntercomSheetActivity));

		/// <summary>
		/// Raw handle of the Java class reference held by _members, for code that needs the jclass
		/// itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper covers. When an instance's managed type is a subclass, the virtual calls below
		/// are dispatched non-virtually to this class's Java implementation, so an override that
		/// calls base does not loop back into itself.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes ownership of the passed reference.
		/// </summary>
		protected IntercomSheetActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe IntercomSheetActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for instance when Java
			// constructed the activity and the runtime is now building its managed peer, so no
			// second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			// The Java object is allocated for the actual runtime type, this.GetType(), so a
			// managed subclass gets its own Java class, and only afterwards does the Java
			// constructor run.
			o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The handle must be set before FinishCreateInstance so that a Java constructor
			// calling overridden methods can already find this managed peer; TransferLocalRef
			// makes the wrapper own the local reference.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Marshals each argument to a JNI value, calls the static Java buildIntent and wraps the
		/// Intent it returns; a null context is passed as IntPtr.Zero, a Java null.
		/// </summary>
		[Register ("buildIntent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;Ljava/lang/String;)Landroid/content/Intent;", "")]
		public static unsafe global::Android.Content.Intent BuildIntent (global::Android.Content.Context context, string sheetUrl, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> @params, string card_uri, string conversationId)
		{
			IntPtr native_sheetUrl = JNIEnv.NewString (sheetUrl);
			// The dictionary becomes a Java Map local reference, which must be released in finally
			// just like the three strings.
			IntPtr native_params = JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (@params);
			IntPtr native_card_uri = JNIEnv.NewString (card_uri);
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				// Five stack slots, one per parameter in signature order (Context, String, Map,
				// String, String); this order must match the JNI signature string exactly, or Java
				// receives values in the wrong parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_sheetUrl);
				__args [2] = new JniArgumentValue (native_params);
				__args [3] = new JniArgumentValue (native_card_uri);
				__args [4] = new JniArgumentValue (native_conversationId);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("buildIntent.(Landroid/content/Context;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;Ljava/lang/String;)Landroid/content/Intent;", __args);
				// TransferLocalRef hands the returned local reference to the managed Intent
				// wrapper, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The local references are freed even if the Java call throws, because each one
				// takes a slot in the limited per-frame JNI reference table.
				JNIEnv.DeleteLocalRef (native_sheetUrl);
				JNIEnv.DeleteLocalRef (native_params);
				JNIEnv.DeleteLocalRef (native_card_uri);
				JNIEnv.DeleteLocalRef (native_conversationId);
				// Only raw handles of context and params reached JNI, so these calls keep the
				// managed objects reachable until Java has returned; without them a collection
				// during the call could release the references in use.
				GC.KeepAlive (context);
				GC.KeepAlive (@params);
			}
		}

		static Delegate cb_onCloseClicked;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of OnCloseClicked. The runtime calls it when
		/// it binds the Java method, and caching the delegate in a static field avoids rebuilding
		/// it and keeps it alive while Java holds the native callback.
		/// </summary>
		static Delegate GetOnCloseClickedHandler ()
		{
			if (cb_onCloseClicked == null)
				cb_onCloseClicked = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCloseClicked);
			return cb_onCloseClicked;
		}

		static void n_OnCloseClicked (IntPtr jnienv, IntPtr native__this)
		{
			// The Java this arrives as a reference owned by the JNI caller, hence DoNotTransfer;
			// the lookup yields the managed peer for that object.
			global::IO.Intercom.Android.Sdk.Activities.IntercomSheetActivity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Activities.IntercomSheetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCloseClicked ();
		}
#pragma warning restore 0169

		[Register ("onCloseClicked", "()V", "GetOnCloseClickedHandler")]
		public virtual unsafe void OnCloseClicked ()
		{
			const string __id = "onCloseClicked.()V";

			// The id is the method name plus its JNI signature, where ()V means no parameters and
			// a void return, which is why the argument pointer is null.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_onCloseSheetAction;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnCloseSheetAction, using the same lazy cache as the close-click
		/// connector.
		/// </summary>
		static Delegate GetOnCloseSheetActionHandler ()
		{
			if (cb_onCloseSheetAction == null)
				cb_onCloseSheetAction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCloseSheetAction);
			return cb_onCloseSheetAction;
		}

		static void n_OnCloseSheetAction (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Activities.IntercomSheetActivity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Activities.IntercomSheetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCloseSheetAction ();
		}
#pragma warning restore 0169

		[Register ("onCloseSheetAction", "()V", "GetOnCloseSheetActionHandler")]
		public virtual unsafe void OnCloseSheetAction ()
		{
			const string __id = "onCloseSheetAction.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_onInboxClicked;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnInboxClicked, using the same lazy cache.
		/// </summary>
		static Delegate GetOnInboxClickedHandler ()
		{
			if (cb_onInboxClicked == null)
				cb_onInboxClicked = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnInboxClicked);
			return cb_onInboxClicked;
		}

		static void n_OnInboxClicked (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Activities.IntercomSheetActivity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Activities.IntercomSheetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnInboxClicked ();
		}
#pragma warning restore 0169

		[Register ("onInboxClicked", "()V", "GetOnInboxClickedHandler")]
		public virtual unsafe void OnInboxClicked ()
		{
			const string __id = "onInboxClicked.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_onSheetTitleAction_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnSheetTitleAction_Ljava_lang_String_Handler ()
		{
			if (cb_onSheetTitleAction_Ljava_lang_String_ == null)
				cb_onSheetTitleAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSheetTitleAction_Ljava_lang_String_);
			return cb_onSheetTitleAction_Ljava_lang_String_;
		}

		static void n_OnSheetTitleAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
		{
			global::IO.Intercom.Android.Sdk.Activities.IntercomSheetActivity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Activities.IntercomSheetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is converted to a managed string, and DoNotTransfer leaves the
			// caller's reference untouched.
			string title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
			__this.OnSheetTitleAction (title);
		}
#pragma warning restore 0169

		[Register ("onSheetTitleAction", "(Ljava/lang/String;)V", "GetOnSheetTitleAction_Ljava_lang_String_Handler")]
		public virtual unsafe void OnSheetTitleAction (string title)
		{
			const string __id = "onSheetTitleAction.(Ljava/lang/String;)V";
			// The managed title becomes a new Java string local reference, which is deleted in
			// finally once the call returns or throws.
			IntPtr native_title = JNIEnv.NewString (title);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_title);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_title);
			}
		}

		static Delegate cb_onSubmitSheetAction_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetOnSubmitSheetAction_Ljava_util_Map_Handler ()
		{
			if (cb_onSubmitSheetAction_Ljava_util_Map_ == null)
				cb_onSubmitSheetAction_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSubmitSheetAction_Ljava_util_Map_);
			return cb_onSubmitSheetAction_Ljava_util_Map_;
		}

		static void n_OnSubmitSheetAction_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
		{
			global::IO.Intercom.Android.Sdk.Activities.IntercomSheetActivity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Activities.IntercomSheetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Map is exposed as a managed IDictionary through JavaDictionary, and
			// DoNotTransfer means the wrapper does not take ownership of the caller's reference.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> payload = (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>) global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_payload, JniHandleOwnership.DoNotTransfer);
			__this.OnSubmitSheetAction (payload);
		}
#pragma warning restore 0169

		[Register ("onSubmitSheetAction", "(Ljava/util/Map;)V", "GetOnSubmitSheetAction_Ljava_util_Map_Handler")]
		public virtual unsafe void OnSubmitSheetAction (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> payload)
		{
			const string __id = "onSubmitSheetAction.(Ljava/util/Map;)V";
			// Converts the managed dictionary to a Java Map local reference for the duration of
			// the call.
			IntPtr native_payload = JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_payload);
				// Keeps payload reachable until Java has returned, since only its converted handle
				// was passed.
				GC.KeepAlive (payload);
			}
		}

		static Delegate cb_onToolbarClicked;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnToolbarClicked, using the same lazy cache.
		/// </summary>
		static Delegate GetOnToolbarClickedHandler ()
		{
			if (cb_onToolbarClicked == null)
				cb_onToolbarClicked = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnToolbarClicked);
			return cb_onToolbarClicked;
		}

		static void n_OnToolbarClicked (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Activities.IntercomSheetActivity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Activities.IntercomSheetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnToolbarClicked ();
		}
#pragma warning restore 0169

		[Register ("onToolbarClicked", "()V", "GetOnToolbarClickedHandler")]
		public virtual unsafe void OnToolbarClicked ()
		{
			const string __id = "onToolbarClicked.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_onWebViewFinishedLoad;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnWebViewFinishedLoad, using the same cached-delegate pattern.
		/// </summary>
		static Delegate GetOnWebViewFinishedLoadHandler ()
		{
			if (cb_onWebViewFinishedLoad == null)
				cb_onWebViewFinishedLoad = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnWebViewFinishedLoad);
			return cb_onWebViewFinishedLoad;
		}

		static void n_OnWebViewFinishedLoad (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Activities.IntercomSheetActivity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Activities.IntercomSheetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWebViewFinishedLoad ();
		}
#pragma warning restore 0169

		[Register ("onWebViewFinishedLoad", "()V", "GetOnWebViewFinishedLoadHandler")]
		public virtual unsafe void OnWebViewFinishedLoad ()
		{
			const string __id = "onWebViewFinishedLoad.()V";

			// A managed override that calls base ends up here and reaches the Java implementation.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
