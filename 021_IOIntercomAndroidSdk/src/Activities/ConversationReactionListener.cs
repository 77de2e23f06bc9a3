/*
 * Exposes the Java class io/intercom/android/sdk/activities/ConversationReactionListener to
 * managed code as a peer type. Every JNI lookup goes through one static member table keyed on that
 * class name.
 */
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Activities
{
	[Register ("io/intercom/android/sdk/activities/ConversationReactionListener", DoNotGenerateAcw=true)]
	public class ConversationReactionListener : Java.Lang.Object
	{
		/// <summary>
		/// Built once per type. class_ref, JniPeerMembers, ThresholdClass and ThresholdType all
		/// read from it, so the name and type here must match the Register attribute.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/activities/ConversationReactionListener", typeof (ConversationReactionListener));

		internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java object handle, and the transfer value tells the base class
		/// whether this peer takes ownership of that reference.
		/// </summary>
		protected ConversationReactionListener (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
