// Binding of the SDK's entry point, the abstract Java class io.intercom.android.sdk.Intercom; IntercomInvoker wraps
// its Java instances. Connectors for managed subclasses are left out: no Java side calls into them here.
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Intercom']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/Intercom", DoNotGenerateAcw=true)]
	public abstract class Intercom : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Intercom.Visibility']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/Intercom$Visibility", DoNotGenerateAcw=true)]
		public sealed class Visibility : global::Java.Lang.Enum {
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Intercom$Visibility", typeof (Visibility));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Visibility (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Intercom", typeof (Intercom));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Intercom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public abstract int UnreadConversationCount {
			[Register ("getUnreadConversationCount", "()I", "GetGetUnreadConversationCountHandler")]
			get;
		}

		[Register ("addUnreadConversationCountListener", "(Lio/intercom/android/sdk/UnreadConversationCountListener;)V", "GetAddUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_Handler")]
		public abstract void AddUnreadConversationCountListener (IO.Intercom.Android.IUnreadConversationCountListener listener);

		[Register ("displayArticle", "(Ljava/lang/String;)V", "GetDisplayArticle_Ljava_lang_String_Handler")]
		public abstract void DisplayArticle (string p0);

		[Register ("displayCarousel", "(Ljava/lang/String;)V", "GetDisplayCarousel_Ljava_lang_String_Handler")]
		public abstract void DisplayCarousel (string p0);

		[Register ("displayConversationsList", "()V", "GetDisplayConversationsListHandler")]
		[Obsolete ("deprecated")]
		public abstract void DisplayConversationsList ();

		[Register ("displayHelpCenter", "()V", "GetDisplayHelpCenterHandler")]
		public abstract void DisplayHelpCenter ();

		[Register ("displayHelpCenterCollections", "(Ljava/util/List;)V", "GetDisplayHelpCenterCollections_Ljava_util_List_Handler")]
		public abstract void DisplayHelpCenterCollections (global::System.Collections.Generic.IList<string> p0);

		[Register ("displayMessageComposer", "()V", "GetDisplayMessageComposerHandler")]
		public abstract void DisplayMessageComposer ();

		[Register ("displayMessageComposer", "(Ljava/lang/String;)V", "GetDisplayMessageComposer_Ljava_lang_String_Handler")]
		public abstract void DisplayMessageComposer (string p0);

		[Register ("displayMessenger", "()V", "GetDisplayMessengerHandler")]
		public abstract void DisplayMessenger ();

		[Register ("fetchHelpCenterCollection", "(Ljava/lang/String;Lio/intercom/android/sdk/helpcenter/api/CollectionContentRequestCallback;)V", "GetFetchHelpCenterCollection_Ljava_lang_String_Lio_intercom_android_sdk_helpcenter_api_CollectionContentRequestCallback_Handler")]
		public abstract void FetchHelpCenterCollection (string p0, IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallback p1);

		[Register ("fetchHelpCenterCollections", "(Lio/intercom/android/sdk/helpcenter/api/CollectionRequestCallback;)V", "GetFetchHelpCenterCollections_Lio_intercom_android_sdk_helpcenter_api_CollectionRequestCallback_Handler")]
		public abstract void FetchHelpCenterCollections (IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallback p0);

		[Register ("handlePushMessage", "()V", "GetHandlePushMessageHandler")]
		public abstract void HandlePushMessage ();

		[Register ("handlePushMessage", "(Landroid/app/TaskStackBuilder;)V", "GetHandlePushMessage_Landroid_app_TaskStackBuilder_Handler")]
		public abstract void HandlePushMessage (global::Android.App.TaskStackBuilder stackBuilder);

		[Register ("hideIntercom", "()V", "GetHideIntercomHandler")]
		public abstract void HideIntercom ();

		[Register ("logEvent", "(Ljava/lang/String;)V", "GetLogEvent_Ljava_lang_String_Handler")]
		public abstract void LogEvent (string eventName);

		[Register ("logEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "GetLogEvent_Ljava_lang_String_Ljava_util_Map_Handler")]
		public abstract void LogEvent (string eventName, global::System.Collections.Generic.IDictionary<string, object> metadata);

		[Register ("logout", "()V", "GetLogoutHandler")]
		public abstract void Logout ();

		[Register ("registerIdentifiedUser", "(Lio/intercom/android/sdk/identity/Registration;)V", "GetRegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_Handler")]
		public abstract void RegisterIdentifiedUser (IO.Intercom.Android.Identity.Registration registration);

		[Register ("registerUnidentifiedUser", "()V", "GetRegisterUnidentifiedUserHandler")]
		public abstract void RegisterUnidentifiedUser ();

		[Register ("removeUnreadConversationCountListener", "(Lio/intercom/android/sdk/UnreadConversationCountListener;)V", "GetRemoveUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_Handler")]
		public abstract void RemoveUnreadConversationCountListener (IO.Intercom.Android.IUnreadConversationCountListener listener);

		[Register ("reset", "()V", "GetResetHandler")]
		[Obsolete ("deprecated")]
		public abstract void Reset ();

		[Register ("searchHelpCenter", "(Ljava/lang/String;Lio/intercom/android/sdk/helpcenter/api/SearchRequestCallback;)V", "GetSearchHelpCenter_Ljava_lang_String_Lio_intercom_android_sdk_helpcenter_api_SearchRequestCallback_Handler")]
		public abstract void SearchHelpCenter (string p0, IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallback p1);

		[Register ("setBottomPadding", "(I)V", "GetSetBottomPadding_IHandler")]
		public abstract void SetBottomPadding (int padding);

		[Register ("setInAppMessageVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)V", "GetSetInAppMessageVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler")]
		public abstract void SetInAppMessageVisibility (IO.Intercom.Android.Sdk.Intercom.Visibility visibility);

		[Register ("setLauncherVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)V", "GetSetLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler")]
		public abstract void SetLauncherVisibility (IO.Intercom.Android.Sdk.Intercom.Visibility visibility);

		[Register ("setUserHash", "(Ljava/lang/String;)V", "GetSetUserHash_Ljava_lang_String_Handler")]
		public abstract void SetUserHash (string hash);

		[Register ("updateUser", "(Lio/intercom/android/sdk/UserAttributes;)V", "GetUpdateUser_Lio_intercom_android_sdk_UserAttributes_Handler")]
		public abstract void UpdateUser (UserAttributes userAttributes);
	}
}
