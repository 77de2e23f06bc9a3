/*
 * Binds the Java abstract class io.intercom.android.sdk.state.State to C# in both directions. When
 * Java calls one of its ten accessors on an object implemented by a managed subclass, the runtime
 * asks the connector named in each Register attribute (for example GetUiStateHandler) for a
 * delegate, which is cached in the matching cb_ field, and the n_ callback finds the managed peer
 * and returns its result to Java as a JNI reference. StateInvoker is the concrete type used to
 * wrap a Java State object that has no managed subclass; its overrides call the Java method
 * through JNI and wrap the returned reference. The static _members table feeds the constructor,
 * class_ref and the peer-type overrides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.State {
	/// <summary>
	/// Maps this managed type to the existing Java class name; DoNotGenerateAcw=true means no
	/// Android Callable Wrapper is generated for it, because the Java class already exists in the
	/// bound library.
	/// </summary>
	[Register ("io/intercom/android/sdk/state/State", DoNotGenerateAcw=true)]
	public abstract class State : Java.Lang.Object {

		/// <summary>
		/// Marshalling delegate for hasConversations, created on first request and then reused;
		/// being static, one delegate serves every instance and every subclass. Each cb_ field
		/// below does the same for its own Java method.
		/// </summary>
		static Delegate? cb_hasConversations;
		static Delegate? cb_activeConversationState;
		static Delegate? cb_botIntroState;
		static Delegate? cb_hostAppState;
		static Delegate? cb_inboxState;
		static Delegate? cb_messengerState;
		static Delegate? cb_overlayState;
		static Delegate? cb_programmaticCarouselState;
		static Delegate? cb_uiState;
		static Delegate? cb_unreadConversationIds;

		/// <summary>
		/// Peer-member table for the JNI class io/intercom/android/sdk/state/State with State as
		/// the managed peer type; it resolves methods by the name-plus-signature keys used in this
		/// file and backs JniPeerMembers, class_ref and ThresholdClass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/State", typeof (State));

		/// <summary>
		/// JNI class handle for State; new hides the inherited class_ref, so binding code that
		/// names this type gets this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the given
		/// JNI reference (TransferLocalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/constructor[@name='State' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe State () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this object was attached to a Java instance before the
			// constructor body ran, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			try {
				// GetType() is passed instead of typeof(State), so a managed subclass gets a Java
				// instance of its own registered Java type rather than the abstract base.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// SetHandle has to come before FinishCreateInstance, which is passed this and
				// needs its handle; TransferLocalRef gives the wrapper ownership of the local
				// reference StartCreateInstance returned.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Connector named in the Register attribute on HasConversations, called by the runtime
		/// when it registers native methods for a managed subclass; the delegate is built on the
		/// first call and returned from cb_hasConversations after that.
		/// </summary>
		static Delegate GetHasConversationsHandler ()
		{
			// The delegate type takes the JNIEnv pointer and the Java this and returns a boolean,
			// matching the JNI signature ()Z; JNINativeWrapper.CreateDelegate wraps
			// n_HasConversations so Java can call it.
			if (cb_hasConversations == null)
				cb_hasConversations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasConversations);
			return cb_hasConversations;
		}

		/// <summary>
		/// Reached when Java invokes hasConversations on an object backed by a managed subclass.
		/// GetObject with DoNotTransfer finds the managed peer for native__this without taking
		/// ownership of that reference, which belongs to the JNI call; the result is the subclass's
		/// HasConversations override.
		/// </summary>
		static bool n_HasConversations (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.State __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.State> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasConversations;
		}

		/// <summary>
		/// Same lazy connector pattern; the _PP_L delegate shape suits signatures of the form
		/// ()L...; that return an object reference.
		/// </summary>
		static Delegate GetActiveConversationStateHandler ()
		{
			if (cb_activeConversationState == null)
				cb_activeConversationState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ActiveConversationState);
			return cb_activeConversationState;
		}

		/// <summary>
		/// JNIEnv.ToLocalJniHandle turns the override's result into a new JNI local reference that
		/// Java receives as the return value; the method is declared nullable, so the override may
		/// return null.
		/// </summary>
		static IntPtr n_ActiveConversationState (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.State __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.State> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ActiveConversationState ());
		}

		static Delegate GetBotIntroStateHandler ()
		{
			if (cb_botIntroState == null)
				cb_botIntroState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_BotIntroState);
			return cb_botIntroState;
		}

		/// <summary>
		/// The Java signature returns java.lang.Object, so the override may hand back any
		/// Java.Lang.Object.
		/// </summary>
		static IntPtr n_BotIntroState (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.State __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.State> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BotIntroState ());
		}

		static Delegate GetHostAppStateHandler ()
		{
			if (cb_hostAppState == null)
				cb_hostAppState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_HostAppState);
			return cb_hostAppState;
		}

		/// <summary>
		/// HostAppState is declared non-nullable, unlike ActiveConversationState, BotIntroState,
		/// InboxState and ProgrammaticCarouselState.
		/// </summary>
		static IntPtr n_HostAppState (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.State __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.State> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.HostAppState ());
		}

		static Delegate GetInboxStateHandler ()
		{
			if (cb_inboxState == null)
				cb_inboxState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InboxState);
			return cb_inboxState;
		}

		static IntPtr n_InboxState (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.State __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.State> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.InboxState ());
		}

		static Delegate GetMessengerStateHandler ()
		{
			if (cb_messengerState == null)
				cb_messengerState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_MessengerState);
			return cb_messengerState;
		}

		static IntPtr n_MessengerState (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.State __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.State> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MessengerState ());
		}

		static Delegate GetOverlayStateHandler ()
		{
			if (cb_overlayState == null)
				cb_overlayState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OverlayState);
			return cb_overlayState;
		}

		static IntPtr n_OverlayState (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.State __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.State> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.OverlayState ());
		}

		static Delegate GetProgrammaticCarouselStateHandler ()
		{
			if (cb_programmaticCarouselState == null)
				cb_programmaticCarouselState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ProgrammaticCarouselState);
			return cb_programmaticCarouselState;
		}

		static IntPtr n_ProgrammaticCarouselState (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.State __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.State> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ProgrammaticCarouselState ());
		}

		static Delegate GetUiStateHandler ()
		{
			if (cb_uiState == null)
				cb_uiState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_UiState);
			return cb_uiState;
		}

		static IntPtr n_UiState (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.State __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.State> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.UiState ());
		}

		/// <summary>
		/// Connector for unreadConversationIds; unlike the other object-returning callbacks, the
		/// override returns a managed collection rather than a Java peer.
		/// </summary>
		static Delegate GetUnreadConversationIdsHandler ()
		{
			if (cb_unreadConversationIds == null)
				cb_unreadConversationIds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_UnreadConversationIds);
			return cb_unreadConversationIds;
		}

		static IntPtr n_UnreadConversationIds (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.State __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.State> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaSet<string>.ToLocalJniHandle turns the override's ICollection<string> into a
			// local reference to a java.util.Set, as the signature ()Ljava/util/Set; requires; a
			// plain ICollection<string> is not a Java object that JNIEnv.ToLocalJniHandle could
			// take.
			return JavaSet<string>.ToLocalJniHandle (__this.UnreadConversationIds ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='hasConversations' and count(parameter)=0]"
		public abstract bool HasConversations {
			// The Register attribute sits on the getter because the Java side is the method
			// hasConversations()Z; its third argument names the connector above.
			[Register ("hasConversations", "()Z", "GetHasConversationsHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='activeConversationState' and count(parameter)=0]"
		[Register ("activeConversationState", "()Lio/intercom/android/sdk/state/ActiveConversationState;", "GetActiveConversationStateHandler")]
		public abstract global::IO.Intercom.Android.Sdk.State.ActiveConversationState? ActiveConversationState ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='botIntroState' and count(parameter)=0]"
		[Register ("botIntroState", "()Ljava/lang/Object;", "GetBotIntroStateHandler")]
		public abstract global::Java.Lang.Object? BotIntroState ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='hostAppState' and count(parameter)=0]"
		[Register ("hostAppState", "()Lio/intercom/android/sdk/state/HostAppState;", "GetHostAppStateHandler")]
		public abstract global::IO.Intercom.Android.Sdk.State.HostAppState HostAppState ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='inboxState' and count(parameter)=0]"
		[Register ("inboxState", "()Lio/intercom/android/sdk/state/InboxState;", "GetInboxStateHandler")]
		public abstract global::IO.Intercom.Android.Sdk.State.InboxState? InboxState ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='messengerState' and count(parameter)=0]"
		[Register ("messengerState", "()Lio/intercom/android/sdk/state/MessengerState;", "GetMessengerStateHandler")]
		public abstract global::IO.Intercom.Android.Sdk.State.MessengerState MessengerState ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='overlayState' and count(parameter)=0]"
		[Register ("overlayState", "()Lio/intercom/android/sdk/state/OverlayState;", "GetOverlayStateHandler")]
		public abstract global::IO.Intercom.Android.Sdk.State.OverlayState OverlayState ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='programmaticCarouselState' and count(parameter)=0]"
		[Register ("programmaticCarouselState", "()Lio/intercom/android/sdk/state/ProgrammaticCarouselState;", "GetProgrammaticCarouselStateHandler")]
		public abstract global::IO.Intercom.Android.Sdk.State.ProgrammaticCarouselState? ProgrammaticCarouselState ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='uiState' and count(parameter)=0]"
		[Register ("uiState", "()Lio/intercom/android/sdk/state/UiState;", "GetUiStateHandler")]
		public abstract global::IO.Intercom.Android.Sdk.State.UiState UiState ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='unreadConversationIds' and count(parameter)=0]"
		[Register ("unreadConversationIds", "()Ljava/util/Set;", "GetUnreadConversationIdsHandler")]
		public abstract global::System.Collections.Generic.ICollection<string> UnreadConversationIds ();

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/State", DoNotGenerateAcw=true)]
	internal class StateInvoker : State {

		/// <summary>
		/// Separate table keyed to StateInvoker but using the same Java class name, so method
		/// lookups still run against io/intercom/android/sdk/state/State while ThresholdType
		/// reports the invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/State", typeof (StateInvoker));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Handle constructor the runtime uses to wrap an existing Java State; the invoker has no
		/// parameterless constructor, so it never creates a Java object itself.
		/// </summary>
		public StateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='hasConversations' and count(parameter)=0]"
		public override unsafe bool HasConversations {
			[Register ("hasConversations", "()Z", "GetHasConversationsHandler")]
			get {
				// Key format is name.signature; it has to match the Java method exactly for the
				// method lookup to succeed.
				const string __id = "hasConversations.()Z";

				try {
					// InvokeAbstractBooleanMethod makes a virtual JNI call, so whichever class the
					// Java object actually is supplies the answer.
					return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='activeConversationState' and count(parameter)=0]"
		[Register ("activeConversationState", "()Lio/intercom/android/sdk/state/ActiveConversationState;", "GetActiveConversationStateHandler")]
		public override unsafe global::IO.Intercom.Android.Sdk.State.ActiveConversationState? ActiveConversationState ()
		{
			const string __id = "activeConversationState.()Lio/intercom/android/sdk/state/ActiveConversationState;";

			try {
				// Java returns a local reference; GetObject with TransferLocalRef hands it to the
				// resulting wrapper, which then owns it.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.ActiveConversationState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='botIntroState' and count(parameter)=0]"
		[Register ("botIntroState", "()Ljava/lang/Object;", "GetBotIntroStateHandler")]
		public override unsafe global::Java.Lang.Object? BotIntroState ()
		{
			const string __id = "botIntroState.()Ljava/lang/Object;";

			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The Java return type is java.lang.Object, so the result is wrapped as the
				// general Java.Lang.Object type.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='hostAppState' and count(parameter)=0]"
		[Register ("hostAppState", "()Lio/intercom/android/sdk/state/HostAppState;", "GetHostAppStateHandler")]
		public override unsafe global::IO.Intercom.Android.Sdk.State.HostAppState HostAppState ()
		{
			const string __id = "hostAppState.()Lio/intercom/android/sdk/state/HostAppState;";

			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The ! only silences the compiler's null warning to fit the non-nullable
				// signature; no runtime check is made.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.HostAppState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='inboxState' and count(parameter)=0]"
		[Register ("inboxState", "()Lio/intercom/android/sdk/state/InboxState;", "GetInboxStateHandler")]
		public override unsafe global::IO.Intercom.Android.Sdk.State.InboxState? InboxState ()
		{
			const string __id = "inboxState.()Lio/intercom/android/sdk/state/InboxState;";

			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.InboxState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='messengerState' and count(parameter)=0]"
		[Register ("messengerState", "()Lio/intercom/android/sdk/state/MessengerState;", "GetMessengerStateHandler")]
		public override unsafe global::IO.Intercom.Android.Sdk.State.MessengerState MessengerState ()
		{
			const string __id = "messengerState.()Lio/intercom/android/sdk/state/MessengerState;";

			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.MessengerState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='overlayState' and count(parameter)=0]"
		[Register ("overlayState", "()Lio/intercom/android/sdk/state/OverlayState;", "GetOverlayStateHandler")]
		public override unsafe global::IO.Intercom.Android.Sdk.State.OverlayState OverlayState ()
		{
			const string __id = "overlayState.()Lio/intercom/android/sdk/state/OverlayState;";

			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='programmaticCarouselState' and count(parameter)=0]"
		[Register ("programmaticCarouselState", "()Lio/intercom/android/sdk/state/ProgrammaticCarouselState;", "GetProgrammaticCarouselStateHandler")]
		public override unsafe global::IO.Intercom.Android.Sdk.State.ProgrammaticCarouselState? ProgrammaticCarouselState ()
		{
			const string __id = "programmaticCarouselState.()Lio/intercom/android/sdk/state/ProgrammaticCarouselState;";

			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.ProgrammaticCarouselState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='uiState' and count(parameter)=0]"
		[Register ("uiState", "()Lio/intercom/android/sdk/state/UiState;", "GetUiStateHandler")]
		public override unsafe global::IO.Intercom.Android.Sdk.State.UiState UiState ()
		{
			const string __id = "uiState.()Lio/intercom/android/sdk/state/UiState;";

			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.UiState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='State']/method[@name='unreadConversationIds' and count(parameter)=0]"
		[Register ("unreadConversationIds", "()Ljava/util/Set;", "GetUnreadConversationIdsHandler")]
		public override unsafe global::System.Collections.Generic.ICollection<string> UnreadConversationIds ()
		{
			const string __id = "unreadConversationIds.()Ljava/util/Set;";

			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// JavaSet<string>.FromJniHandle presents the returned java.util.Set as an
				// ICollection<string> and, through TransferLocalRef, takes ownership of its local
				// reference.
				return JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

	}
}
