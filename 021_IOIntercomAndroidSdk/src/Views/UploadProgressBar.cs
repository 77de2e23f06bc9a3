// Binding of the view that shows an upload's progress.
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Views {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='UploadProgressBar']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/views/UploadProgressBar", DoNotGenerateAcw=true)]
	public class UploadProgressBar : global::Android.Views.View {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/views/UploadProgressBar", typeof (UploadProgressBar));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected UploadProgressBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
