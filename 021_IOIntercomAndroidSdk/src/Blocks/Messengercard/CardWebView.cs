// Binding of the web view a messenger card is shown in.
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks.Messengercard {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks.messengercard']/class[@name='CardWebView']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/messengercard/CardWebView", DoNotGenerateAcw=true)]
	public class CardWebView : global::Android.Webkit.WebView {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/messengercard/CardWebView", typeof (CardWebView));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CardWebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
