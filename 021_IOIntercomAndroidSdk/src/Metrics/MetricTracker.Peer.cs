// The header of MetricTracker, whose bound methods stand in the five other partial files: its Register, peer members,
// wrapping constructor, the cached callback delegates of those methods, ReactionLocation, and viewedPushNotification,
// whose handler getter stands in MetricTracker.4.cs.
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Metrics {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/metrics/MetricTracker", DoNotGenerateAcw=true)]
	public partial class MetricTracker : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker.ReactionLocation']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/metrics/MetricTracker$ReactionLocation", DoNotGenerateAcw=true)]
		public sealed class ReactionLocation : global::Java.Lang.Enum {
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/metrics/MetricTracker$ReactionLocation", typeof (ReactionLocation));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal ReactionLocation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/metrics/MetricTracker", typeof (MetricTracker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MetricTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_completedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II;
		static Delegate cb_completedVideo;
		static Delegate cb_dismissInAppCommentSnippet_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_dismissInAppMessageSnippet_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_dismissedCarouselFetching_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_dismissedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_III;
		static Delegate cb_dismissedPushNotification_Ljava_lang_String_;
		static Delegate cb_dismissedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_educateWebviewMetric_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_String_;
		static Delegate cb_expandedInput_Ljava_lang_String_;
		static Delegate cb_failedCarousel_Ljava_lang_String_Ljava_lang_String_I;
		static Delegate cb_failedHelpCenter_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z;
		static Delegate cb_failedToPlayVideo_Ljava_lang_String_;
		static Delegate cb_loadedVideo_Ljava_lang_String_II;
		static Delegate cb_messengerCardWebViewEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Z;
		static Delegate cb_openConversationFromConversationList_Ljava_lang_String_ZZLjava_lang_String_;
		static Delegate cb_openConversationsListFromConversation_Ljava_lang_String_;
		static Delegate cb_openConversationsListFromNewConversation;
		static Delegate cb_openedCarousel_Ljava_lang_String_Ljava_lang_String_II;
		static Delegate cb_openedConversationFromFull_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_openedConversationFromHomeScreen_Ljava_lang_String_;
		static Delegate cb_openedConversationFromSnippet_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_openedHomeScreen_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_;
		static Delegate cb_openedMessengerConversationList_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_;
		static Delegate cb_openedMessengerConversation_Ljava_lang_String_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_;
		static Delegate cb_openedMessengerNewConversation_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_;
		static Delegate cb_openedNativeHelpCenter_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_openedNewConversationFromHomeScreen;
		static Delegate cb_openedPushOnlyNotification_Ljava_lang_String_;
		static Delegate cb_profileAutoOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_;
		static Delegate cb_profileClickedOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_;
		static Delegate cb_profileScrolledOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_;
		static Delegate cb_receivedComposerSuggestions_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_receivedMessageFromFullWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_receivedMessageFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_receivedNotificationFromBadgeWhenMessengerClosed_Ljava_lang_String_;
		static Delegate cb_receivedOperatorReply_Ljava_lang_String_;
		static Delegate cb_receivedPushNotification_Ljava_lang_String_;
		static Delegate cb_receivedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_receivedQuickReply_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_receivedReplyFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_;
		static Delegate cb_receivedReply_ZZLjava_lang_String_Ljava_lang_String_;
		static Delegate cb_requestedHelpCenterData_Ljava_lang_String_;
		static Delegate cb_requestedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z;
		static Delegate cb_retriedCarouselFetching_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_searchedGifInput_Ljava_lang_String_;
		static Delegate cb_searchedNativeHelpCenter_Z;
		static Delegate cb_sentArticleReaction_Ljava_lang_String_Ljava_lang_Boolean_Z;
		static Delegate cb_sentInConversation_ZZLjava_lang_String_Ljava_lang_String_ZZLjava_lang_String_;
		static Delegate cb_sentInNewConversation_ZZLjava_lang_String_Ljava_lang_String_Z;
		static Delegate cb_sentInNewFollowupConversation_ZZLjava_lang_String_Ljava_lang_String_ZLjava_lang_String_;
		static Delegate cb_sentReaction_Ljava_lang_String_Ljava_lang_String_ILio_intercom_android_sdk_metrics_MetricTracker_ReactionLocation_;
		static Delegate cb_sentToPermissionSettings_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z;
		static Delegate cb_skippedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_startConversation_Ljava_lang_String_;
		static Delegate cb_startFollowupConversation_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_startedCarouselFetching_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_startedToPlayVideo;
		static Delegate cb_viewedArticleSuggestions_Ljava_util_List_;
		static Delegate cb_viewedInAppFromMessenger_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_viewedInApp_Ljava_lang_String_Ljava_lang_String_I;
		static Delegate cb_viewedMessengerSheet_Ljava_lang_String_Ljava_lang_String_Z;
		static Delegate cb_viewedNativeHelpCenter_Ljava_lang_String_Ljava_lang_Boolean_Z;
		static Delegate cb_viewedPushNotification_Ljava_lang_String_;

#pragma warning disable 0169
		static void n_ViewedPushNotification_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
		{
			MetricTracker __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			__this.ViewedPushNotification (conversationId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='viewedPushNotification' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("viewedPushNotification", "(Ljava/lang/String;)V", "GetViewedPushNotification_Ljava_lang_String_Handler")]
		public unsafe virtual void ViewedPushNotification (string conversationId)
		{
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("viewedPushNotification.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}
	}
}
