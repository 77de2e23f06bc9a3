// Binding of a help-centre collection, as handed to CollectionRequestCallback.
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Helpcenter.Collections {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.collections']/class[@name='HelpCenterCollection']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/collections/HelpCenterCollection", DoNotGenerateAcw=true)]
	public sealed class HelpCenterCollection : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/helpcenter/collections/HelpCenterCollection", typeof (HelpCenterCollection));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal HelpCenterCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
