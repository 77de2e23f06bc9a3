// Binding of one help-centre search hit, as handed to SearchRequestCallback.
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Helpcenter.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/class[@name='HelpCenterArticleSearchResult']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/api/HelpCenterArticleSearchResult", DoNotGenerateAcw=true)]
	public sealed class HelpCenterArticleSearchResult : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/helpcenter/api/HelpCenterArticleSearchResult", typeof (HelpCenterArticleSearchResult));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal HelpCenterArticleSearchResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
