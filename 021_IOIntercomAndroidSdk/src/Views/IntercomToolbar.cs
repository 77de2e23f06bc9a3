// Binding of the messenger's toolbar view and its Listener, which the inbox, sheet and video screens implement.
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Views {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomToolbar']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/views/IntercomToolbar", DoNotGenerateAcw=true)]
	public class IntercomToolbar : global::Android.Widget.FrameLayout {
		// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk.views']/interface[@name='IntercomToolbar.Listener']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/views/IntercomToolbar$Listener", "", "IO.Intercom.Android.Sdk.Views.IntercomToolbar/IListenerInvoker")]
		public interface IListener : IJavaObject, IDisposable, IJavaPeerable {
			[Register ("onCloseClicked", "()V", "GetOnCloseClickedHandler:IO.Intercom.Android.Sdk.Views.IntercomToolbar/IListenerInvoker, Intercom.Droid.SDK.Base")]
			void OnCloseClicked ();

			[Register ("onInboxClicked", "()V", "GetOnInboxClickedHandler:IO.Intercom.Android.Sdk.Views.IntercomToolbar/IListenerInvoker, Intercom.Droid.SDK.Base")]
			void OnInboxClicked ();

			[Register ("onToolbarClicked", "()V", "GetOnToolbarClickedHandler:IO.Intercom.Android.Sdk.Views.IntercomToolbar/IListenerInvoker, Intercom.Droid.SDK.Base")]
			void OnToolbarClicked ();
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/views/IntercomToolbar", typeof (IntercomToolbar));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected IntercomToolbar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
