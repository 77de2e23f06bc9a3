// Binding of the state of a carousel opened from code, part of State.
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.State {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='ProgrammaticCarouselState']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/ProgrammaticCarouselState", DoNotGenerateAcw=true)]
	public class ProgrammaticCarouselState : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/ProgrammaticCarouselState", typeof (ProgrammaticCarouselState));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ProgrammaticCarouselState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
