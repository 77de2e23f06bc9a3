/*
 * Lets .NET code create instances of a Java conversation-state class through its static factory,
 * and lets managed subclasses answer Java's calls to its four getters. A Java call to a getter
 * arrives at one of the static n_ methods. That method finds the managed peer for the Java handle
 * and returns the matching abstract property. Each Get...Handler method builds and caches the
 * delegate that its getter's Register attribute names. Create goes the other way: it turns its two
 * strings into JNI local references, calls the Java factory and wraps the object that comes back.
 * All members resolve the Java class through one shared JniPeerMembers instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.State
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/ActiveConversationState", DoNotGenerateAcw=true)]
	public abstract class ActiveConversationState : global::Java.Lang.Object {
		/// <summary>
		/// The one class lookup shared by class_ref, ThresholdClass, the constructor and Create.
		/// The string must match the Java class name exactly, or every call here fails to resolve.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/ActiveConversationState", typeof (ActiveConversationState));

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
		/// The runtime uses this constructor to wrap an object that already exists in Java.
		/// transfer tells the base class whether it takes over the given reference or leaves it
		/// with the caller.
		/// </summary>
		protected ActiveConversationState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']/constructor[@name='ActiveConversationState' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ActiveConversationState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the runtime builds a managed subclass for an object Java already created,
			// Handle is set before this body runs, so a second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance uses GetType(), so a managed subclass gets an instance of its
			// own Java-side class rather than this base class.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// SetHandle takes ownership of the new local reference before FinishCreateInstance
			// runs the Java ()V constructor, so the Java object is already tied to this peer while
			// it is being constructed.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate, built on first request by the handler below and reused after
		/// that.
		/// </summary>
		static Delegate? cb_getClientAssignedUuid;
#pragma warning disable 0169
		static Delegate GetGetClientAssignedUuidHandler ()
		{
			// Creation is lazy and unlocked; two threads racing here each build an equal wrapper
			// around the same method, and the last one written is kept.
			if (cb_getClientAssignedUuid == null)
				cb_getClientAssignedUuid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClientAssignedUuid);
			return cb_getClientAssignedUuid;
		}

		static IntPtr n_GetClientAssignedUuid (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller's frame, so this
			// lookup must not free it.
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.State.ActiveConversationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Builds a new Java string from the managed property and returns it to Java as the
			// getter's result.
			return JNIEnv.NewString (__this.ClientAssignedUuid);
		}
#pragma warning restore 0169

		static Delegate? cb_getConversationId;
#pragma warning disable 0169
		static Delegate GetGetConversationIdHandler ()
		{
			if (cb_getConversationId == null)
				cb_getConversationId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConversationId);
			return cb_getConversationId;
		}

		static IntPtr n_GetConversationId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.State.ActiveConversationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ConversationId);
		}
#pragma warning restore 0169

		static Delegate? cb_hasSwitchedInputType;
#pragma warning disable 0169
		static Delegate GetHasSwitchedInputTypeHandler ()
		{
			if (cb_hasSwitchedInputType == null)
				cb_hasSwitchedInputType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasSwitchedInputType);
			return cb_hasSwitchedInputType;
		}

		static bool n_HasSwitchedInputType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.State.ActiveConversationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A boolean crosses JNI as a plain value, so there is no reference to create or free.
			return __this.HasSwitchedInputType;
		}
#pragma warning restore 0169

		static Delegate? cb_hasTextInComposer;
#pragma warning disable 0169
		static Delegate GetHasTextInComposerHandler ()
		{
			if (cb_hasTextInComposer == null)
				cb_hasTextInComposer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasTextInComposer);
			return cb_hasTextInComposer;
		}

		static bool n_HasTextInComposer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.State.ActiveConversationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasTextInComposer;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']/method[@name='create' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='java.lang.String']]"
		[Register ("create", "(Ljava/lang/String;ZZLjava/lang/String;)Lio/intercom/android/sdk/state/ActiveConversationState;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.State.ActiveConversationState? Create (string? conversationId, bool hasSwitchedInputTypes, bool hasTextInComposer, string? clientAssignedUuid)
		{
			// Both strings become JNI local references before the call, and the finally block
			// deletes them whether the call returns or throws.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_clientAssignedUuid = JNIEnv.NewString (clientAssignedUuid);
			try {
				// Slots must follow the signature order (String, boolean, boolean, String).
				// Swapping the two booleans would still compile but would pass each value into the
				// other parameter.
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (hasSwitchedInputTypes);
				__args [2] = new JniArgumentValue (hasTextInComposer);
				__args [3] = new JniArgumentValue (native_clientAssignedUuid);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Ljava/lang/String;ZZLjava/lang/String;)Lio/intercom/android/sdk/state/ActiveConversationState;", __args);
				// TransferLocalRef hands the returned local reference to GetObject. GetObject
				// either finds an existing managed peer or creates a wrapper that owns the
				// reference.
				return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.State.ActiveConversationState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_clientAssignedUuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']/method[@name='getClientAssignedUuid' and count(parameter)=0]"
		public abstract string? ClientAssignedUuid {
			// The third Register argument names GetGetClientAssignedUuidHandler, which the runtime
			// calls to get the delegate when Java invokes this getter on a managed subclass.
			[Register ("getClientAssignedUuid", "()Ljava/lang/String;", "GetGetClientAssignedUuidHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']/method[@name='getConversationId' and count(parameter)=0]"
		public abstract string? ConversationId {
			[Register ("getConversationId", "()Ljava/lang/String;", "GetGetConversationIdHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']/method[@name='hasSwitchedInputType' and count(parameter)=0]"
		public abstract bool HasSwitchedInputType {
			[Register ("hasSwitchedInputType", "()Z", "GetHasSwitchedInputTypeHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ActiveConversationState']/method[@name='hasTextInComposer' and count(parameter)=0]"
		public abstract bool HasTextInComposer {
			[Register ("hasTextInComposer", "()Z", "GetHasTextInComposerHandler")]
			get;
		}
	}
}
