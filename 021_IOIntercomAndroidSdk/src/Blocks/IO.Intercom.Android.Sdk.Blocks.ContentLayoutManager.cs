/*
 * Binds the Java ContentLayoutManager class for managed code; its only operation is construction
 * from an Android Context and a BlocksViewHolder. The public constructor builds the Java object
 * through the shared _members table. It returns early when the runtime has already bound this peer
 * to a Java instance. The protected constructor instead wraps a Java object that already exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/ContentLayoutManager", DoNotGenerateAcw=true)]
	public partial class ContentLayoutManager : global::Java.Lang.Object {
		/// <summary>
		/// Class handle taken from the static member table, so it is shared by all instances.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Interface implementation - inherited members don't require generation on the managed side.")]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime surfaces an existing Java object as this type; transfer controls
		/// who owns the reference.
		/// </summary>
		protected ContentLayoutManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Null arguments are passed to the Java constructor as Java null references.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Requires unreferenced member trimming. TODO: Replace with 'RequiresUnreferencedCodeAttribute' (https://github.com/xamarin/xamarin-android/issues/8724).")]
		public unsafe ContentLayoutManager (global::Android.Content.Context? context, global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder? blocksViewHolder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the peer is already bound, so no second Java object is
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((((object) context) == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((((object) blocksViewHolder) == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blocksViewHolder).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;)V", ((object) this).GetType (), __args);
				// The peer takes over the new local reference before FinishCreateInstance runs the
				// Java constructor with both arguments.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;)V", this, __args);
			} finally {
				// Keeps both arguments alive until the JNI calls finish, since only their raw
				// handles were copied into the argument slots.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (blocksViewHolder);
			}
		}

		/// <summary>
		/// Key for every JNI lookup made by this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/ContentLayoutManager", typeof (ContentLayoutManager));

	}
}
