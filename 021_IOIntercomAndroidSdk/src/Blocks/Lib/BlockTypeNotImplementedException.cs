/*
 * Managed wrapper for a Java RuntimeException subclass. The public parameterless constructor
 * creates a new Java instance. The protected constructor wraps a reference that already exists.
 * The overrides point the base Java.Lang.Object machinery at this class's member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks.Lib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockTypeNotImplementedException']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/lib/BlockTypeNotImplementedException", DoNotGenerateAcw=true)]
	public class BlockTypeNotImplementedException : global::Java.Lang.RuntimeException
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/lib/BlockTypeNotImplementedException", typeof (BlockTypeNotImplementedException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockTypeNotImplementedException']/constructor[@name='BlockTypeNotImplementedException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BlockTypeNotImplementedException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes a zero handle, so Handle is nonzero here only if a Java
			// instance was already bound while this object was being built. In that case creating
			// a second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			// Starts creation with GetType(), so a managed subclass is created as its own Java
			// class rather than as this one.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set before the Java constructor runs, so the managed peer is already
			// bound if Java calls back into it during construction. The wrapper takes ownership of
			// the local reference.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the instance allocated above. Calling it
			// before StartCreateInstance would have no object to act on.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BlockTypeNotImplementedException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
