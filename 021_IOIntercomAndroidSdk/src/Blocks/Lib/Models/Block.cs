// Binding of a message block, the unit of message content that the block renderers draw, and its builder.
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib.models']/class[@name='Block']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/lib/models/Block", DoNotGenerateAcw=true)]
	public class Block : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib.models']/class[@name='Block.Builder']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/lib/models/Block$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/lib/models/Block$Builder", typeof (Builder));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/lib/models/Block", typeof (Block));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Block (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
