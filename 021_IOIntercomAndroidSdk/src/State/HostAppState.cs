/*
 * Exposes a Java state type that holds whether the host app is backgrounded, whether a session
 * started since then, and a long timestamp. C# code reads it through the abstract members and
 * builds instances with Create, which calls the Java static factory. A managed subclass can also
 * implement those members. The Register attributes name handler methods that wrap the static n_
 * callbacks, and each callback finds the managed peer of the Java object and forwards to its
 * override. The public constructor creates the backing Java object unless a handle is already
 * bound.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.State
{
	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/HostAppState", DoNotGenerateAcw=true)]
	public abstract class HostAppState : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/HostAppState", typeof (HostAppState));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected HostAppState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe HostAppState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is set before FinishCreateInstance runs the Java constructor, so
				// calls made back into managed code during that constructor can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public abstract bool IsBackgrounded {
			[Register ("isBackgrounded", "()Z", "GetIsBackgroundedHandler")]
			get;
		}

		[Register ("backgroundedTimestamp", "()J", "GetBackgroundedTimestampHandler")]
		public abstract long BackgroundedTimestamp ();

		[Register ("create", "(ZZJ)Lio/intercom/android/sdk/state/HostAppState;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.State.HostAppState Create (bool isBackgrounded, bool sessionStartedSinceLastBackgrounded, long backgroundedTimestamp)
		{
			const string __id = "create.(ZZJ)Lio/intercom/android/sdk/state/HostAppState;";
			try {
				// Arguments are placed in the order of the (ZZJ) signature: Create(true, false,
				// 1000) passes true, then false, then 1000 as a long.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (isBackgrounded);
				__args [1] = new JniArgumentValue (sessionStartedSinceLastBackgrounded);
				__args [2] = new JniArgumentValue (backgroundedTimestamp);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.HostAppState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("sessionStartedSinceLastBackgrounded", "()Z", "GetSessionStartedSinceLastBackgroundedHandler")]
		public abstract bool SessionStartedSinceLastBackgrounded ();

		/// <summary>
		/// Cached delegate, created on the first request so that later lookups reuse the same
		/// instance.
		/// </summary>
		static Delegate cb_isBackgrounded;
#pragma warning disable 0169
		static Delegate GetIsBackgroundedHandler ()
		{
			// This is the handler named in the Register attribute. The runtime asks for it when a
			// managed subclass overrides IsBackgrounded, and binds the delegate to the Java
			// method.
			if (cb_isBackgrounded == null)
				cb_isBackgrounded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBackgrounded);
			return cb_isBackgrounded;
		}

		static bool n_IsBackgrounded (IntPtr jnienv, IntPtr native__this)
		{
			// The reference belongs to the Java caller, so DoNotTransfer keeps the lookup from
			// releasing it.
			global::IO.Intercom.Android.Sdk.State.HostAppState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.HostAppState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsBackgrounded;
		}
#pragma warning restore 0169

		static Delegate cb_backgroundedTimestamp;
#pragma warning disable 0169
		static Delegate GetBackgroundedTimestampHandler ()
		{
			if (cb_backgroundedTimestamp == null)
				cb_backgroundedTimestamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_BackgroundedTimestamp);
			return cb_backgroundedTimestamp;
		}

		static long n_BackgroundedTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.HostAppState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.HostAppState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundedTimestamp ();
		}
#pragma warning restore 0169

		static Delegate cb_sessionStartedSinceLastBackgrounded;
#pragma warning disable 0169
		static Delegate GetSessionStartedSinceLastBackgroundedHandler ()
		{
			if (cb_sessionStartedSinceLastBackgrounded == null)
				cb_sessionStartedSinceLastBackgrounded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_SessionStartedSinceLastBackgrounded);
			return cb_sessionStartedSinceLastBackgrounded;
		}

		static bool n_SessionStartedSinceLastBackgrounded (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.HostAppState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.HostAppState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SessionStartedSinceLastBackgrounded ();
		}
#pragma warning restore 0169

	}
}
