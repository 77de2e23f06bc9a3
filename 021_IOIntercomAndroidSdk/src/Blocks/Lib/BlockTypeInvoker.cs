/*
 * Concrete subclass of the abstract BlockType, so that a Java BlockType reference can be given a
 * managed wrapper object. It adds no behavior; it only supplies its own member table and managed
 * threshold type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks.Lib {

	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/lib/BlockType", DoNotGenerateAcw=true)]
	internal class BlockTypeInvoker : BlockType {

		/// <summary>
		/// Uses the same Java class name as BlockType but is keyed to BlockTypeInvoker, so
		/// ThresholdType reports this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/lib/BlockType", typeof (BlockTypeInvoker));

		public BlockTypeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
