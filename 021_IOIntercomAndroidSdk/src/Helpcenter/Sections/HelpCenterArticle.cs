// Binding of a help-centre article, as listed in collections and sections.
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Helpcenter.Sections {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterArticle']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/sections/HelpCenterArticle", DoNotGenerateAcw=true)]
	public sealed class HelpCenterArticle : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/helpcenter/sections/HelpCenterArticle", typeof (HelpCenterArticle));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal HelpCenterArticle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
