/*
 * Exposes the Java class coil/request/Gifs as a managed peer with no callable members. It carries
 * only the class lookup plumbing and an internal handle constructor, so outside code can wrap an
 * existing instance but cannot create one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Coil.Request {
	// Metadata.xml XPath class reference: path="/api/package[@name='coil.request']/class[@name='Gifs']"
	[global::Android.Runtime.Register ("coil/request/Gifs", DoNotGenerateAcw=true)]
	public sealed class Gifs : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("coil/request/Gifs", typeof (Gifs));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal Gifs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
