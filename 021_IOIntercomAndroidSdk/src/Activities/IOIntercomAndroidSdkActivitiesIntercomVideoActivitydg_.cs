/*
 * Exposes a Java video activity class to managed code through JNI, laid out like the sheet
 * activity wrapper. It has a static _members lookup table and a static Intent-building method. For
 * each callback there is a cached connector delegate, a static n_ handler that finds the managed
 * peer and calls the virtual method, and the virtual method itself, which forwards to Java.
 * Besides the toolbar callbacks it implements View.IOnClickListener, so Java click events reach
 * OnClick(View).
 */
using System;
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
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomVideoActivity']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/activities/IntercomVideoActivity", DoNotGenerateAcw=true)]
	public class IntercomVideoActivity : global::IO.Intercom.Android.Sdk.Activities.IntercomBaseActivity, global::Android.Views.View.IOnClickListener, global::IO.Intercom.Android.Sdk.Views.IntercomToolbar.IListener {
		/// <summary>
		/// Lookups below resolve against this Java class name, which must match the Register
		/// attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/activities/IntercomVideoActivity", typeof (IntercomVideoActivity));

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

		protected IntercomVideoActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe IntercomVideoActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means Java already created the object and only the managed peer
			// is being built, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			// Allocates the Java object for the runtime type, and the handle is set before
			// FinishCreateInstance runs the Java constructor, so callbacks made during
			// construction find this peer.
			o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Two-argument counterpart of the sheet activity's BuildIntent: the context and video URL
		/// fill a two-slot array in signature order, and the static Java buildIntent returns the
		/// Intent.
		/// </summary>
		[Register ("buildIntent", "(Landroid/content/Context;Ljava/lang/String;)Landroid/content/Intent;", "")]
		public static unsafe global::Android.Content.Intent BuildIntent (global::Android.Content.Context context, string videoUrl)
		{
			IntPtr native_videoUrl = JNIEnv.NewString (videoUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is passed as IntPtr.Zero, a Java null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_videoUrl);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("buildIntent.(Landroid/content/Context;Ljava/lang/String;)Landroid/content/Intent;", __args);
				// The Intent wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The URL reference is freed even if Java throws, and context is kept reachable
				// until the call returns because only its handle was passed.
				JNIEnv.DeleteLocalRef (native_videoUrl);
				GC.KeepAlive (context);
			}
		}

		static Delegate cb_onClick_Landroid_view_View_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnClick; the delegate is built on first request and cached, so the native
		/// callback Java holds stays valid.
		/// </summary>
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			global::IO.Intercom.Android.Sdk.Activities.IntercomVideoActivity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Activities.IntercomVideoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The clicked view is wrapped without taking ownership of the caller's reference; a
			// zero handle yields a null view.
			global::Android.Views.View v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (v);
		}
#pragma warning restore 0169

		[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View v)
		{
			const string __id = "onClick.(Landroid/view/View;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view is passed as IntPtr.Zero, and the KeepAlive in finally holds v until
				// Java returns.
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (v);
			}
		}

		static Delegate cb_onCloseClicked;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnCloseClicked, using the same lazy cache.
		/// </summary>
		static Delegate GetOnCloseClickedHandler ()
		{
			if (cb_onCloseClicked == null)
				cb_onCloseClicked = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCloseClicked);
			return cb_onCloseClicked;
		}

		static void n_OnCloseClicked (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Activities.IntercomVideoActivity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Activities.IntercomVideoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCloseClicked ();
		}
#pragma warning restore 0169

		[Register ("onCloseClicked", "()V", "GetOnCloseClickedHandler")]
		public virtual unsafe void OnCloseClicked ()
		{
			const string __id = "onCloseClicked.()V";

			// Forwards with no arguments; ()V in the id means no parameters and a void return.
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
			global::IO.Intercom.Android.Sdk.Activities.IntercomVideoActivity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Activities.IntercomVideoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnInboxClicked ();
		}
#pragma warning restore 0169

		[Register ("onInboxClicked", "()V", "GetOnInboxClickedHandler")]
		public virtual unsafe void OnInboxClicked ()
		{
			const string __id = "onInboxClicked.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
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
			global::IO.Intercom.Android.Sdk.Activities.IntercomVideoActivity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Activities.IntercomVideoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnToolbarClicked ();
		}
#pragma warning restore 0169

		[Register ("onToolbarClicked", "()V", "GetOnToolbarClickedHandler")]
		public virtual unsafe void OnToolbarClicked ()
		{
			const string __id = "onToolbarClicked.()V";

			// A managed subclass override that calls base lands here and is dispatched to this
			// class's Java implementation.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
