/*
 * Binds the sealed Java PermissionRequestFactory class for managed code. It has no callable
 * members and carries only the JNI class handle and peer plumbing. Its sole constructor is
 * internal and wraps an existing Java reference, so instances come from the runtime rather than
 * from managed callers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Carousel.Permission {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/carousel/permission/PermissionRequestFactory", DoNotGenerateAcw=true)]
	public sealed unsafe partial class PermissionRequestFactory : global::Java.Lang.Object {
		/// <summary>
		/// Class handle resolved through the static _members table.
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
		/// transfer sets whether the peer takes over the Java reference it wraps.
		/// </summary>
		internal PermissionRequestFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Member table linking the Java class name to this type; all lookups resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/carousel/permission/PermissionRequestFactory", typeof (PermissionRequestFactory));

	}
}
