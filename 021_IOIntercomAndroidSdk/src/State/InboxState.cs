/*
 * Exposes a Java inbox state with a has-more-pages flag and a status drawn from the nested Java
 * enum Status. C# code reads the abstract members. A managed subclass implements them through the
 * handler methods named in the Register attributes, whose static n_ callbacks find the managed
 * peer of the Java object and forward to the override. Status mirrors the Java enum: each constant
 * property reads the matching static field, ValueOf maps a name to a constant, and Values returns
 * every constant as a managed array. The public constructor creates the backing Java object unless
 * a handle is already bound.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.State
{
	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/InboxState", DoNotGenerateAcw=true)]
	public abstract class InboxState : global::Java.Lang.Object {

		/// <summary>
		/// Peer table shared by all members; ThresholdClass and ThresholdType report this Java
		/// class and this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/InboxState", typeof (InboxState));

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

		protected InboxState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe InboxState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already bound means the Java object exists, so construction stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// SetHandle comes before FinishCreateInstance so that calls back into managed code
				// from the Java constructor find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public abstract bool HasMorePages {
			[Register ("hasMorePages", "()Z", "GetHasMorePagesHandler")]
			get;
		}

		[Register ("status", "()Lio/intercom/android/sdk/state/InboxState$Status;", "GetInvokeStatusHandler")]
		public abstract global::IO.Intercom.Android.Sdk.State.InboxState.Status InvokeStatus ();

		static Delegate cb_hasMorePages;
#pragma warning disable 0169
		static Delegate GetHasMorePagesHandler ()
		{
			// The delegate is created once and cached in a static field, so every lookup returns
			// the same one.
			if (cb_hasMorePages == null)
				cb_hasMorePages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasMorePages);
			return cb_hasMorePages;
		}

		static bool n_HasMorePages (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller keeps ownership of native__this, hence DoNotTransfer.
			global::IO.Intercom.Android.Sdk.State.InboxState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.InboxState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasMorePages;
		}
#pragma warning restore 0169

		static Delegate cb_status;
#pragma warning disable 0169
		static Delegate GetInvokeStatusHandler ()
		{
			if (cb_status == null)
				cb_status = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InvokeStatus);
			return cb_status;
		}

		/// <summary>
		/// Called from Java when a managed subclass implements status().
		/// </summary>
		static IntPtr n_InvokeStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.InboxState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.InboxState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The enum wrapper is returned to Java as a new local reference rather than as the
			// wrapper's own handle.
			return JNIEnv.ToLocalJniHandle (__this.InvokeStatus ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed view of the Java enum. Instances come from Java only, through the internal
		/// handle constructor.
		/// </summary>
		[global::Android.Runtime.Register ("io/intercom/android/sdk/state/InboxState$Status", DoNotGenerateAcw=true)]
		public sealed class Status : global::Java.Lang.Enum {

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/InboxState$Status", typeof (Status));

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

			internal Status (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register ("FAILED")]
			public static global::IO.Intercom.Android.Sdk.State.InboxState.Status Failed {
				get {
					const string __id = "FAILED.Lio/intercom/android/sdk/state/InboxState$Status;";
					// Each call reads the static field again and wraps the reference it returns.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.InboxState.Status> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("INITIAL")]
			public static global::IO.Intercom.Android.Sdk.State.InboxState.Status Initial {
				get {
					const string __id = "INITIAL.Lio/intercom/android/sdk/state/InboxState$Status;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.InboxState.Status> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("LOADING")]
			public static global::IO.Intercom.Android.Sdk.State.InboxState.Status Loading {
				get {
					const string __id = "LOADING.Lio/intercom/android/sdk/state/InboxState$Status;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.InboxState.Status> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("SUCCESS")]
			public static global::IO.Intercom.Android.Sdk.State.InboxState.Status Success {
				get {
					const string __id = "SUCCESS.Lio/intercom/android/sdk/state/InboxState$Status;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.InboxState.Status> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/state/InboxState$Status;", "")]
			public static unsafe global::IO.Intercom.Android.Sdk.State.InboxState.Status ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/state/InboxState$Status;";
				// The name becomes a Java string whose local reference is deleted in the finally
				// block, even when the call throws.
				var native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// For a name that matches no constant, the Java valueOf throws, and the
					// finally block still frees the string.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.InboxState.Status> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("values", "()[Lio/intercom/android/sdk/state/InboxState$Status;", "")]
			public static unsafe global::IO.Intercom.Android.Sdk.State.InboxState.Status[] Values ()
			{
				const string __id = "values.()[Lio/intercom/android/sdk/state/InboxState$Status;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// The Java array reference is handed over and converted into a managed array
					// of Status wrappers, one for each constant.
					return (global::IO.Intercom.Android.Sdk.State.InboxState.Status[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Intercom.Android.Sdk.State.InboxState.Status));
				} finally {
				}
			}

		}
	}
}
