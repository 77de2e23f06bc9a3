/*
 * Exposes a Java messenger state with one flag, IsOpened. Create calls the Java static factory
 * with that flag and wraps the result. A managed subclass can implement IsOpened instead; Java
 * reaches it through GetIsOpenedHandler and the n_IsOpened callback, which finds the managed peer
 * and reads its override. The public constructor builds the Java object unless a handle is already
 * bound.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.State
{
	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/MessengerState", DoNotGenerateAcw=true)]
	public abstract class MessengerState : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/MessengerState", typeof (MessengerState));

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

		protected MessengerState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MessengerState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A bound handle means the Java object already exists, so none is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binding the handle before FinishCreateInstance lets callbacks from the Java
				// constructor reach this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public abstract bool IsOpened {
			[Register ("isOpened", "()Z", "GetIsOpenedHandler")]
			get;
		}

		[Register ("create", "(Z)Lio/intercom/android/sdk/state/MessengerState;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.State.MessengerState Create (bool isOpened)
		{
			const string __id = "create.(Z)Lio/intercom/android/sdk/state/MessengerState;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A single boolean argument, matching the (Z) signature.
				__args [0] = new JniArgumentValue (isOpened);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.MessengerState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_isOpened;
#pragma warning disable 0169
		static Delegate GetIsOpenedHandler ()
		{
			// Created on the first request and cached, so the runtime always receives the same
			// delegate.
			if (cb_isOpened == null)
				cb_isOpened = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOpened);
			return cb_isOpened;
		}

		static bool n_IsOpened (IntPtr jnienv, IntPtr native__this)
		{
			// The reference stays owned by the Java caller, so it is not released here.
			global::IO.Intercom.Android.Sdk.State.MessengerState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.MessengerState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOpened;
		}
#pragma warning restore 0169

	}
}
