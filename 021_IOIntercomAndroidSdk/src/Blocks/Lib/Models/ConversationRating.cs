// Binding of the rating block content of a conversation.
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib.models']/class[@name='ConversationRating']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/lib/models/ConversationRating", DoNotGenerateAcw=true)]
	public class ConversationRating : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/lib/models/ConversationRating", typeof (ConversationRating));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ConversationRating (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
