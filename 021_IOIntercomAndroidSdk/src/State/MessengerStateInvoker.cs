/*
 * Wraps a Java object of the abstract MessengerState type so that IsOpened can be read from C#.
 * The getter calls the Java isOpened method through the peer table and returns its boolean.
 * Instances only adopt an existing Java handle, through the constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.State
{
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/state/MessengerState", DoNotGenerateAcw=true)]
	internal class MessengerStateInvoker : global::IO.Intercom.Android.Sdk.State.MessengerState {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/MessengerState", typeof (MessengerStateInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public MessengerStateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override unsafe bool IsOpened {
			[Register ("isOpened", "()Z", "GetIsOpenedHandler")]
			get {
				const string __id = "isOpened.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

	}
}
