/*
 * Exposes the Java class io.intercom.android.sdk.overlay.OverlayPresenter to C# and lets managed
 * subclasses override its methods. Each Java method has a matching pair of members. One is a
 * public virtual C# member that calls the Java method through JNI by name and signature. The other
 * is a static n_ callback that Java calls when a managed subclass overrides that method; it finds
 * the managed object and calls the virtual member. The Register attribute on each member links the
 * Java name and signature to a handler getter. That getter lazily builds the callback delegate,
 * and all calls look up their methods through the shared _members table.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Overlay {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.overlay']/class[@name='OverlayPresenter']"
	[global::Android.Runtime.Register("io/intercom/android/sdk/overlay/OverlayPresenter", DoNotGenerateAcw=true)]
	public class OverlayPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class name and the managed peer type. Every invocation below looks up its
		/// Java method ID here by a "name.signature" key and reuses the cached lookup.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/overlay/OverlayPresenter", typeof (OverlayPresenter));

		/// <summary>
		/// Handle of the Java class reference held by _members, for code that needs the raw jclass.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's _members makes the Java.Lang.Object base resolve members against
		/// OverlayPresenter rather than its parent's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares these threshold values against the instance's real type to tell a
		/// plain binding instance from a managed subclass.
		/// </summary>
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
		/// Wraps an existing Java object handle. The transfer flag says whether this wrapper takes
		/// over the handle or leaves it with the caller. No public constructor is declared, so the
		/// Java side supplies the instances.
		/// </summary>
		protected OverlayPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the delegate so JNINativeWrapper builds it at most once and later registrations
		/// reuse it.
		/// </summary>
		static Delegate cb_getRootView;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this getter, named in the RootView Register attribute, when it binds
		/// native methods for a managed subclass that overrides RootView.
		/// </summary>
		static Delegate GetGetRootViewHandler ()
		{
			if (cb_getRootView == null)
				cb_getRootView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRootView);
			return cb_getRootView;
		}

		/// <summary>
		/// Java enters here. It resolves the managed peer without taking ownership of native__this
		/// and reads RootView, which may be a subclass override. It then turns the ViewGroup into a
		/// local JNI reference that it returns to Java.
		/// </summary>
		static IntPtr n_GetRootView (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Overlay.OverlayPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RootView);
		}
#pragma warning restore 0169

		public unsafe virtual global::Android.Views.ViewGroup RootView {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.overlay']/class[@name='OverlayPresenter']/method[@name='getRootView' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRootView", "()Landroid/view/ViewGroup;", "GetGetRootViewHandler")]
			get {
				// The key is the method name plus its JNI signature. "()Landroid/view/ViewGroup;"
				// means the method takes no arguments and returns a ViewGroup.
				const string __id = "getRootView.()Landroid/view/ViewGroup;";
				try {
					// No arguments are passed. If this object's type is exactly OverlayPresenter,
					// the call is virtual. If it is a managed subclass, the Java method is called
					// non-virtually, so a C# override that calls base does not loop back into
					// itself.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef gives the returned local reference to the wrapper, which
					// then releases it. A zero handle, meaning Java returned null, yields null.
					return global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_cancelAnimations;
#pragma warning disable 0169
		static Delegate GetCancelAnimationsHandler ()
		{
			if (cb_cancelAnimations == null)
				cb_cancelAnimations = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelAnimations);
			return cb_cancelAnimations;
		}

		/// <summary>
		/// The Java-to-managed entry for cancelAnimations. It looks up the peer without taking
		/// ownership and calls the possibly overridden CancelAnimations.
		/// </summary>
		static void n_CancelAnimations (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Overlay.OverlayPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CancelAnimations ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.overlay']/class[@name='OverlayPresenter']/method[@name='cancelAnimations' and count(parameter)=0]"
		[global::Android.Runtime.Register ("cancelAnimations", "()V", "GetCancelAnimationsHandler")]
		public unsafe virtual void CancelAnimations ()
		{
			// The "()V" signature means the method takes no arguments and returns nothing.
			const string __id = "cancelAnimations.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Caches the callback delegate for onStateChange. The long name encodes the Java parameter
		/// types so overloads would not clash.
		/// </summary>
		static Delegate cb_onStateChange_Ljava_lang_Integer_Lio_intercom_android_sdk_state_OverlayState_;
#pragma warning disable 0169
		static Delegate GetOnStateChange_Ljava_lang_Integer_Lio_intercom_android_sdk_state_OverlayState_Handler ()
		{
			if (cb_onStateChange_Ljava_lang_Integer_Lio_intercom_android_sdk_state_OverlayState_ == null)
				cb_onStateChange_Ljava_lang_Integer_Lio_intercom_android_sdk_state_OverlayState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnStateChange_Ljava_lang_Integer_Lio_intercom_android_sdk_state_OverlayState_);
			return cb_onStateChange_Ljava_lang_Integer_Lio_intercom_android_sdk_state_OverlayState_;
		}

		/// <summary>
		/// Each incoming reference belongs to the Java caller, so every wrapper is created with
		/// DoNotTransfer and frees nothing. A zero unreadCount or overlayState handle arrives as
		/// null.
		/// </summary>
		static void n_OnStateChange_Ljava_lang_Integer_Lio_intercom_android_sdk_state_OverlayState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_unreadCount, IntPtr native_overlayState)
		{
			global::IO.Intercom.Android.Sdk.Overlay.OverlayPresenter __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Overlay.OverlayPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Integer unreadCount = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_unreadCount, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.State.OverlayState overlayState = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState> (native_overlayState, JniHandleOwnership.DoNotTransfer);
			__this.OnStateChange (unreadCount, overlayState);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.overlay']/class[@name='OverlayPresenter']/method[@name='onStateChange' and count(parameter)=2 and parameter[1][@type='java.lang.Integer'] and parameter[2][@type='io.intercom.android.sdk.state.OverlayState']]"
		[global::Android.Runtime.Register ("onStateChange", "(Ljava/lang/Integer;Lio/intercom/android/sdk/state/OverlayState;)V", "GetOnStateChange_Ljava_lang_Integer_Lio_intercom_android_sdk_state_OverlayState_Handler")]
		public unsafe virtual void OnStateChange (global::Java.Lang.Integer unreadCount, global::IO.Intercom.Android.Sdk.State.OverlayState overlayState)
		{
			const string __id = "onStateChange.(Ljava/lang/Integer;Lio/intercom/android/sdk/state/OverlayState;)V";
			try {
				// Two stack slots hold the arguments in the order of the JNI signature:
				// unreadCount first, then overlayState.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null argument becomes IntPtr.Zero, which Java receives as null. The Integer is
				// boxed, so "no count" can be passed as well as a number.
				__args [0] = new global::Java.Interop.JniArgumentValue ((unreadCount == null) ? IntPtr.Zero : ((global::Java.Lang.Object) unreadCount).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((overlayState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) overlayState).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers reachable until the Java call returns. Otherwise their
				// finalizers could release the handles that were read into __args before the call
				// ends.
				global::System.GC.KeepAlive (unreadCount);
				global::System.GC.KeepAlive (overlayState);
			}
		}

		static Delegate cb_refreshStateBecauseUserIdentityIsNotInStoreYet;
#pragma warning disable 0169
		static Delegate GetRefreshStateBecauseUserIdentityIsNotInStoreYetHandler ()
		{
			if (cb_refreshStateBecauseUserIdentityIsNotInStoreYet == null)
				cb_refreshStateBecauseUserIdentityIsNotInStoreYet = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RefreshStateBecauseUserIdentityIsNotInStoreYet);
			return cb_refreshStateBecauseUserIdentityIsNotInStoreYet;
		}

		/// <summary>
		/// The Java-to-managed entry for refreshStateBecauseUserIdentityIsNotInStoreYet. It
		/// resolves the peer without ownership and calls the virtual member.
		/// </summary>
		static void n_RefreshStateBecauseUserIdentityIsNotInStoreYet (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Overlay.OverlayPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RefreshStateBecauseUserIdentityIsNotInStoreYet ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.overlay']/class[@name='OverlayPresenter']/method[@name='refreshStateBecauseUserIdentityIsNotInStoreYet' and count(parameter)=0]"
		[global::Android.Runtime.Register ("refreshStateBecauseUserIdentityIsNotInStoreYet", "()V", "GetRefreshStateBecauseUserIdentityIsNotInStoreYetHandler")]
		public unsafe virtual void RefreshStateBecauseUserIdentityIsNotInStoreYet ()
		{
			const string __id = "refreshStateBecauseUserIdentityIsNotInStoreYet.()V";
			try {
				// Takes no arguments, so null is passed in place of an argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_removeOverlaysIfPresent_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetRemoveOverlaysIfPresent_Landroid_app_Activity_Handler ()
		{
			if (cb_removeOverlaysIfPresent_Landroid_app_Activity_ == null)
				cb_removeOverlaysIfPresent_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveOverlaysIfPresent_Landroid_app_Activity_);
			return cb_removeOverlaysIfPresent_Landroid_app_Activity_;
		}

		/// <summary>
		/// Wraps the Activity reference without taking ownership, since it belongs to the Java
		/// caller, then forwards it to the possibly overridden method.
		/// </summary>
		static void n_RemoveOverlaysIfPresent_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
		{
			global::IO.Intercom.Android.Sdk.Overlay.OverlayPresenter __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Overlay.OverlayPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer);
			__this.RemoveOverlaysIfPresent (activity);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.overlay']/class[@name='OverlayPresenter']/method[@name='removeOverlaysIfPresent' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("removeOverlaysIfPresent", "(Landroid/app/Activity;)V", "GetRemoveOverlaysIfPresent_Landroid_app_Activity_Handler")]
		public unsafe virtual void RemoveOverlaysIfPresent (global::Android.App.Activity activity)
		{
			const string __id = "removeOverlaysIfPresent.(Landroid/app/Activity;)V";
			try {
				// A single argument slot for the Activity, matching the
				// "(Landroid/app/Activity;)V" signature.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Activity wrapper alive until the call returns so its handle stays
				// valid for the whole JNI call.
				global::System.GC.KeepAlive (activity);
			}
		}

		static Delegate cb_softReset;
#pragma warning disable 0169
		static Delegate GetSoftResetHandler ()
		{
			if (cb_softReset == null)
				cb_softReset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SoftReset);
			return cb_softReset;
		}

		/// <summary>
		/// The Java-to-managed entry for softReset. It resolves the peer with DoNotTransfer and
		/// calls the virtual SoftReset.
		/// </summary>
		static void n_SoftReset (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Overlay.OverlayPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SoftReset ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.overlay']/class[@name='OverlayPresenter']/method[@name='softReset' and count(parameter)=0]"
		[global::Android.Runtime.Register ("softReset", "()V", "GetSoftResetHandler")]
		public unsafe virtual void SoftReset ()
		{
			const string __id = "softReset.()V";
			try {
				// Invoked with no arguments; the same virtual or non-virtual choice as the other
				// members applies.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
