/*
 * Wraps a Java object of the abstract ActiveConversationState type so that its four getters can be
 * read from C#. Each getter calls the Java method named by its id string through the shared
 * _members table and returns the result. String results are converted from a JNI local reference
 * that the call hands over. The only constructor adopts an existing Java handle, so instances
 * always come from Java objects created elsewhere.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.State
{
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/state/ActiveConversationState", DoNotGenerateAcw=true)]
	internal class ActiveConversationStateInvoker : global::IO.Intercom.Android.Sdk.State.ActiveConversationState {
		/// <summary>
		/// Peer table for the Java class; the id strings below are looked up in it as
		/// "name.signature".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/ActiveConversationState", typeof (ActiveConversationStateInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public ActiveConversationStateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override unsafe string ClientAssignedUuid {
			[Register ("getClientAssignedUuid", "()Ljava/lang/String;", "GetGetClientAssignedUuidHandler")]
			get {
				const string __id = "getClientAssignedUuid.()Ljava/lang/String;";
				// TransferLocalRef lets the string conversion take over and release the local
				// reference that the call returned.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe string ConversationId {
			[Register ("getConversationId", "()Ljava/lang/String;", "GetGetConversationIdHandler")]
			get {
				const string __id = "getConversationId.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe bool HasSwitchedInputType {
			[Register ("hasSwitchedInputType", "()Z", "GetHasSwitchedInputTypeHandler")]
			get {
				const string __id = "hasSwitchedInputType.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		public override unsafe bool HasTextInComposer {
			[Register ("hasTextInComposer", "()Z", "GetHasTextInComposerHandler")]
			get {
				const string __id = "hasTextInComposer.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}
	}
}
