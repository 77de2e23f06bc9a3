/*
 * Wraps the Java ReplyPart class so that managed code can read its conversation id and a managed
 * subclass can supply that id back to Java. Reading ConversationId calls the Java getter through
 * _members. When Java calls getConversationId on a managed subclass, the registered handler sends
 * the call to the managed property instead.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.State
{
	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/ReplyPart", DoNotGenerateAcw=true)]
	public class ReplyPart : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/ReplyPart", typeof (ReplyPart));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType let the base class tell an exact ReplyPart from a
			// managed subclass, and that choice decides how the getter below is dispatched.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ReplyPart (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getConversationId;
#pragma warning disable 0169
		static Delegate GetGetConversationIdHandler ()
		{
			// The delegate is built on the first request and reused after that.
			if (cb_getConversationId == null)
				cb_getConversationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConversationId);
			return cb_getConversationId;
		}

		static IntPtr n_GetConversationId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference with the caller. Reading the virtual
			// property runs any managed override, and the result becomes a new Java string
			// returned to Java.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.State.ReplyPart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ConversationId);
		}
#pragma warning restore 0169

		public unsafe virtual string ConversationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ReplyPart']/method[@name='getConversationId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getConversationId", "()Ljava/lang/String;", "GetGetConversationIdHandler")]
			get {
				const string __id = "getConversationId.()Ljava/lang/String;";
				// Calls the Java getter directly for an exact ReplyPart and through virtual
				// dispatch otherwise, so a subclass override is not skipped.
				using (var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)) {
					// GetString converts the returned java.lang.String to a managed string and
					// releases the local reference; a null Java string gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
