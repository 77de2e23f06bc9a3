// Binding of the launcher's open behaviour and its LauncherType enum, which the messenger metrics record.
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Overlay {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.overlay']/class[@name='LauncherOpenBehaviour']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/overlay/LauncherOpenBehaviour", DoNotGenerateAcw=true)]
	public class LauncherOpenBehaviour : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.overlay']/class[@name='LauncherOpenBehaviour.LauncherType']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType", DoNotGenerateAcw=true)]
		public sealed class LauncherType : global::Java.Lang.Enum {
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType", typeof (LauncherType));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal LauncherType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/overlay/LauncherOpenBehaviour", typeof (LauncherOpenBehaviour));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected LauncherOpenBehaviour (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
