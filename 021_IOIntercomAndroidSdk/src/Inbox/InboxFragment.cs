/*
 * Makes the Java inbox fragment usable from C# as a Fragment that also acts as an endless-scroll
 * listener and a toolbar listener. Every bound Java method is wired in two directions. The public
 * virtual method sends a managed call into Java through the shared _members table, looking the
 * method up by its name and JNI signature. A static n_ method carries calls that Java makes back
 * into managed code, reached through a delegate cached on first request and named in the method's
 * Register attribute. The static _members table holds the Java class handle and managed type that
 * the threshold properties report.
 */
using AndroidX.Fragment.App;
using Android.Runtime;
using IO.Intercom.Android.Sdk.State;
using IO.Intercom.Android.Sdk.Views;
using Java.Interop;
using System;

namespace IO.Intercom.Android.Sdk.Inbox
{
	[Register ("io/intercom/android/sdk/inbox/InboxFragment", DoNotGenerateAcw=true)]
	public class InboxFragment : Fragment, IEndlessScrollListener, IntercomToolbar.IListener
	{
		/// <summary>
		/// Returns the Java class handle held by _members; "new" hides the base Fragment's member
		/// of the same name so this type reports its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this binding
		/// stands for, which the base object machinery compares with an instance's runtime type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer states whether
		/// this wrapper takes ownership of the JNI reference.
		/// </summary>
		protected InboxFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.inbox']/class[@name='InboxFragment']/constructor[@name='InboxFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe InboxFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this peer, so creating
			// another would leave a second, orphaned Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed so a managed subclass is created as its own Java type, and the
			// handle is set between the start and finish calls so the peer is registered before
			// construction completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the marshalling delegate so it is built at most once, on the first request.
		/// </summary>
		static Delegate cb_onCloseClicked;
		#pragma warning disable 0169
		/// <summary>
		/// The connector named in OnCloseClicked's Register attribute; the runtime reaches it by
		/// name when registering a managed subclass's override, which is why the unused-member
		/// warning is switched off.
		/// </summary>
		static Delegate GetOnCloseClickedHandler ()
		{
			if (cb_onCloseClicked == null)
				cb_onCloseClicked = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCloseClicked);
			return cb_onCloseClicked;
		}

		/// <summary>
		/// Entry point for Java's onCloseClicked: it finds the managed peer for native__this
		/// without taking ownership of the caller's reference, then calls the virtual method so any
		/// managed override runs.
		/// </summary>
		static void n_OnCloseClicked (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<InboxFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnCloseClicked ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.inbox']/class[@name='InboxFragment']/method[@name='onCloseClicked' and count(parameter)=0]"
		[Register ("onCloseClicked", "()V", "GetOnCloseClickedHandler")]
		public virtual unsafe void OnCloseClicked ()
		{
			// The "name.signature" key under which _members looks up and caches the Java method
			// ID.
			const string __id = "onCloseClicked.()V";
			// Null is passed as the argument array because onCloseClicked takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_onConversationClicked_I;
		#pragma warning disable 0169
		static Delegate GetOnConversationClicked_IHandler ()
		{
			if (cb_onConversationClicked_I == null)
				cb_onConversationClicked_I =  JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnConversationClicked_I);
			return cb_onConversationClicked_I;
		}

		/// <summary>
		/// Java's int arrives as a C# int, so position is handed to the managed method unchanged.
		/// </summary>
		static void n_OnConversationClicked_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			Java.Lang.Object.GetObject<InboxFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnConversationClicked (position);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.inbox']/class[@name='InboxFragment']/method[@name='onConversationClicked' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onConversationClicked", "(I)V", "GetOnConversationClicked_IHandler")]
		public virtual unsafe void OnConversationClicked (int position)
		{
			const string __id = "onConversationClicked.(I)V";
			// A single stack slot carries the argument; it needs no heap allocation and is
			// released when the method returns.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (position);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onInboxClicked;
		#pragma warning disable 0169
		static Delegate GetOnInboxClickedHandler ()
		{
			if (cb_onInboxClicked == null)
				cb_onInboxClicked = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnInboxClicked);
			return cb_onInboxClicked;
		}

		static void n_OnInboxClicked (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<InboxFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnInboxClicked ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.inbox']/class[@name='InboxFragment']/method[@name='onInboxClicked' and count(parameter)=0]"
		[Register ("onInboxClicked", "()V", "GetOnInboxClickedHandler")]
		public virtual unsafe void OnInboxClicked ()
		{
			const string __id = "onInboxClicked.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Same caching pattern as the other handlers; this one serves Java's onLoadMore.
		/// </summary>
		static Delegate cb_onLoadMore;
		#pragma warning disable 0169
		static Delegate GetOnLoadMoreHandler ()
		{
			if (cb_onLoadMore == null)
				cb_onLoadMore = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnLoadMore);
			return cb_onLoadMore;
		}

		/// <summary>
		/// Invoked from Java when more items are requested; it forwards to the managed OnLoadMore,
		/// which may be overridden.
		/// </summary>
		static void n_OnLoadMore (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<InboxFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnLoadMore ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.inbox']/class[@name='InboxFragment']/method[@name='onLoadMore' and count(parameter)=0]"
		[Register ("onLoadMore", "()V", "GetOnLoadMoreHandler")]
		public virtual unsafe void OnLoadMore ()
		{
			// Without an override, the call goes back to Java's onLoadMore on this instance.
			const string __id = "onLoadMore.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_onStateChange_Lio_intercom_android_sdk_state_InboxState_;
		#pragma warning disable 0169
		static Delegate GetOnStateChange_Lio_intercom_android_sdk_state_InboxState_Handler ()
		{
			if (cb_onStateChange_Lio_intercom_android_sdk_state_InboxState_ == null)
				cb_onStateChange_Lio_intercom_android_sdk_state_InboxState_ =  JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStateChange_Lio_intercom_android_sdk_state_InboxState_);
			return cb_onStateChange_Lio_intercom_android_sdk_state_InboxState_;
		}

		static void n_OnStateChange_Lio_intercom_android_sdk_state_InboxState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inboxState)
		{
			// Neither reference is owned by this wrapper (DoNotTransfer): the fragment and the
			// state object belong to the Java caller's frame.
			global::IO.Intercom.Android.Sdk.Inbox.InboxFragment __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Inbox.InboxFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.State.InboxState inboxState = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.InboxState> (native_inboxState, JniHandleOwnership.DoNotTransfer);
			__this.OnStateChange (inboxState);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.inbox']/class[@name='InboxFragment']/method[@name='onStateChange' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.state.InboxState']]"
		[Register ("onStateChange", "(Lio/intercom/android/sdk/state/InboxState;)V", "GetOnStateChange_Lio_intercom_android_sdk_state_InboxState_Handler")]
		public virtual unsafe void OnStateChange (global::IO.Intercom.Android.Sdk.State.InboxState inboxState)
		{
			const string __id = "onStateChange.(Lio/intercom/android/sdk/state/InboxState;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null inboxState is sent to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((inboxState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inboxState).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns, so its handle
				// cannot be released while Java is using it.
				GC.KeepAlive (inboxState);
			}
		}

		static Delegate cb_onToolbarClicked;
		#pragma warning disable 0169
		static Delegate GetOnToolbarClickedHandler ()
		{
			if (cb_onToolbarClicked == null)
				cb_onToolbarClicked = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnToolbarClicked);
			return cb_onToolbarClicked;
		}

		/// <summary>
		/// Java's onToolbarClicked arrives here and is routed to the managed OnToolbarClicked.
		/// </summary>
		static void n_OnToolbarClicked (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<InboxFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnToolbarClicked ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.inbox']/class[@name='InboxFragment']/method[@name='onToolbarClicked' and count(parameter)=0]"
		[Register ("onToolbarClicked", "()V", "GetOnToolbarClickedHandler")]
		public virtual unsafe void OnToolbarClicked ()
		{
			const string __id = "onToolbarClicked.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_setOverScrollColour;
		#pragma warning disable 0169
		static Delegate GetSetOverScrollColourHandler ()
		{
			if (cb_setOverScrollColour == null)
				cb_setOverScrollColour = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetOverScrollColour);
			return cb_setOverScrollColour;
		}

		/// <summary>
		/// Java's setOverScrollColour arrives here and is routed to the managed
		/// SetOverScrollColour.
		/// </summary>
		static void n_SetOverScrollColour (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<InboxFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetOverScrollColour ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.inbox']/class[@name='InboxFragment']/method[@name='setOverScrollColour' and count(parameter)=0]"
		[Register ("setOverScrollColour", "()V", "GetSetOverScrollColourHandler")]
		public virtual unsafe void SetOverScrollColour ()
		{
			// With no override, this calls Java's setOverScrollColour on this instance without
			// arguments.
			const string __id = "setOverScrollColour.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// One table for the type, keyed by the Java class name and the managed type; class_ref,
		/// the threshold properties and every instance call depend on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/inbox/InboxFragment", typeof (InboxFragment));
	}
}
