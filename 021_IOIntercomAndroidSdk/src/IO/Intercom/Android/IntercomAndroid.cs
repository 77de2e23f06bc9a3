/*
 * Wraps a Java object of the abstract class io/intercom/android/sdk/Intercom so that managed code
 * can call its methods when no more specific managed subclass exists for that object. Each
 * override builds an array of JNI argument values. It then hands a "name.signature" key, the
 * current instance and that array to the shared static _members table, which looks up the Java
 * method and calls the object's own implementation. Strings and collections are turned into JNI
 * local references before the call and deleted in a finally block afterwards. Java-object
 * arguments pass their existing handle and are kept alive with GC.KeepAlive until the call
 * returns.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Java.Lang;


// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='Intercom']"
namespace IO.Intercom.Android.Sdk {
	/// <summary>
	/// The Register attribute binds this type to the Java class name in JNI slash form;
	/// DoNotGenerateAcw set to true means no Android callable wrapper is produced for it, so it
	/// only wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/Intercom", DoNotGenerateAcw=true)]
	internal class IntercomInvoker : Intercom {

		/// <summary>
		/// One member table per type, shared by every instance and keyed by the Java class path and
		/// this managed type; every override below resolves its Java method through it, so the
		/// class path here must match the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Intercom", typeof (IntercomInvoker));

		/// <summary>
		/// Called when an existing Java reference needs a managed wrapper; transfer says whether
		/// the wrapper takes over, copies or leaves the incoming reference, and both values go
		/// unchanged to the base constructor.
		/// </summary>
		public IntercomInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Hidden from the debugger and from editor completion because it only feeds the interop
		/// machinery.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				// Returning the static table means every instance shares the same cached method
				// lookups instead of resolving them again.
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type that _members was created with, keeping the threshold type
			// consistent with the member table.
			get { return _members.ManagedPeerType; }
		}

		public unsafe override int UnreadConversationCount {
			// The JNI signature "()I" means no parameters and a Java int result, which maps
			// directly onto the C# int returned here.
			[global::Android.Runtime.Register ("getUnreadConversationCount", "()I", "GetGetUnreadConversationCountHandler")]
			get {
				// The key joins the Java method name and its JNI signature with a dot; the pair
				// must match the Java declaration exactly or no method will be found.
				const string __id = "getUnreadConversationCount.()I";
				try {
					// A one-slot buffer is allocated on the stack even though the getter passes no
					// argument; the slot is left unset because the signature takes no parameters.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Dispatches to the Java object's own implementation of the abstract method
					// and returns its int result as is.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("addUnreadConversationCountListener", "(Lio/intercom/android/sdk/UnreadConversationCountListener;)V", "GetAddUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_Handler")]
		public unsafe override void AddUnreadConversationCountListener (IO.Intercom.Android.IUnreadConversationCountListener listener)
		{
			const string __id = "addUnreadConversationCountListener.(Lio/intercom/android/sdk/UnreadConversationCountListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as IntPtr.Zero, a Java null. A non-null one is cast to
				// Java.Lang.Object to reach its handle, so a listener that does not derive from
				// Java.Lang.Object throws InvalidCastException here, before any Java call is made.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed listener reachable until the Java call has returned, so its
				// wrapper cannot be collected while only its raw handle is in use.
				GC.KeepAlive (listener);
			}
		}

		[global::Android.Runtime.Register ("displayArticle", "(Ljava/lang/String;)V", "GetDisplayArticle_Ljava_lang_String_Handler")]
		public unsafe override void DisplayArticle (string p0)
		{
			const string __id = "displayArticle.(Ljava/lang/String;)V";
			// Copies the managed string into a new Java string held as a JNI local reference,
			// which this method owns and must release.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Deleting in finally releases the temporary Java string even when the call
				// throws, so repeated calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same shape as DisplayArticle: one string argument is converted to a local Java string,
		/// passed, then deleted.
		/// </summary>
		[global::Android.Runtime.Register ("displayCarousel", "(Ljava/lang/String;)V", "GetDisplayCarousel_Ljava_lang_String_Handler")]
		public unsafe override void DisplayCarousel (string p0)
		{
			const string __id = "displayCarousel.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		/// <summary>
		/// Marked obsolete with the message "deprecated", so using it raises an obsolete warning at
		/// build time, but the call still reaches the Java method unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("displayConversationsList", "()V", "GetDisplayConversationsListHandler")]
		[System.Obsolete ("deprecated")]
		public unsafe override void DisplayConversationsList ()
		{
			const string __id = "displayConversationsList.()V";
			try {
				// As with every parameterless method here, the slot is allocated but not filled.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("displayHelpCenter", "()V", "GetDisplayHelpCenterHandler")]
		public unsafe override void DisplayHelpCenter ()
		{
			const string __id = "displayHelpCenter.()V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("displayHelpCenterCollections", "(Ljava/util/List;)V", "GetDisplayHelpCenterCollections_Ljava_util_List_Handler")]
		public unsafe override void DisplayHelpCenterCollections (global::System.Collections.Generic.IList<string> p0)
		{
			const string __id = "displayHelpCenterCollections.(Ljava/util/List;)V";
			// Builds a java.util.List local reference from the managed list, so Java receives a
			// list of strings rather than a managed collection.
			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Releases the converted list; the managed list p0 itself is left untouched and is
				// kept reachable by the next line until this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("displayMessageComposer", "()V", "GetDisplayMessageComposerHandler")]
		public unsafe override void DisplayMessageComposer ()
		{
			const string __id = "displayMessageComposer.()V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Overload of DisplayMessageComposer that carries one string; the two overloads share a
		/// Java name but use separate keys told apart by their signatures.
		/// </summary>
		[global::Android.Runtime.Register ("displayMessageComposer", "(Ljava/lang/String;)V", "GetDisplayMessageComposer_Ljava_lang_String_Handler")]
		public unsafe override void DisplayMessageComposer (string p0)
		{
			const string __id = "displayMessageComposer.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("displayMessenger", "()V", "GetDisplayMessengerHandler")]
		public unsafe override void DisplayMessenger ()
		{
			const string __id = "displayMessenger.()V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Two-argument signature: a Java String followed by a callback object, so the buffer below
		/// has two slots filled in that order.
		/// </summary>
		[global::Android.Runtime.Register ("fetchHelpCenterCollection", "(Ljava/lang/String;Lio/intercom/android/sdk/helpcenter/api/CollectionContentRequestCallback;)V", "GetFetchHelpCenterCollection_Ljava_lang_String_Lio_intercom_android_sdk_helpcenter_api_CollectionContentRequestCallback_Handler")]
		public unsafe override void FetchHelpCenterCollection (string p0, IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallback p1)
		{
			const string __id = "fetchHelpCenterCollection.(Ljava/lang/String;Lio/intercom/android/sdk/helpcenter/api/CollectionContentRequestCallback;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Slot order must follow the JNI signature: slot 0 is the string, slot 1 the
				// callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The callback gets the same null and cast handling as the listener in
				// AddUnreadConversationCountListener.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Only the callback needs GC.KeepAlive; the string was copied into its own Java
				// reference, which the previous line deletes.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Takes only a callback, so there is no local reference to free, only the managed callback
		/// to keep alive.
		/// </summary>
		[global::Android.Runtime.Register ("fetchHelpCenterCollections", "(Lio/intercom/android/sdk/helpcenter/api/CollectionRequestCallback;)V", "GetFetchHelpCenterCollections_Lio_intercom_android_sdk_helpcenter_api_CollectionRequestCallback_Handler")]
		public unsafe override void FetchHelpCenterCollections (IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallback p0)
		{
			const string __id = "fetchHelpCenterCollections.(Lio/intercom/android/sdk/helpcenter/api/CollectionRequestCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Parameterless overload; the TaskStackBuilder overload below differs only in its key and
		/// the argument passed.
		/// </summary>
		[global::Android.Runtime.Register ("handlePushMessage", "()V", "GetHandlePushMessageHandler")]
		public unsafe override void HandlePushMessage ()
		{
			const string __id = "handlePushMessage.()V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// TaskStackBuilder is a bound platform class, so its handle is passed directly, or
		/// IntPtr.Zero for null, and the builder is kept alive until the call returns.
		/// </summary>
		[global::Android.Runtime.Register ("handlePushMessage", "(Landroid/app/TaskStackBuilder;)V", "GetHandlePushMessage_Landroid_app_TaskStackBuilder_Handler")]
		public unsafe override void HandlePushMessage (global::Android.App.TaskStackBuilder stackBuilder)
		{
			const string __id = "handlePushMessage.(Landroid/app/TaskStackBuilder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((stackBuilder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stackBuilder).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (stackBuilder);
			}
		}

		[global::Android.Runtime.Register ("hideIntercom", "()V", "GetHideIntercomHandler")]
		public unsafe override void HideIntercom ()
		{
			const string __id = "hideIntercom.()V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Single-string overload of LogEvent; the event name becomes a local Java string that is
		/// freed after the call.
		/// </summary>
		[global::Android.Runtime.Register ("logEvent", "(Ljava/lang/String;)V", "GetLogEvent_Ljava_lang_String_Handler")]
		public unsafe override void LogEvent (string eventName)
		{
			const string __id = "logEvent.(Ljava/lang/String;)V";
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_eventName);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventName);
			}
		}

		[global::Android.Runtime.Register ("logEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "GetLogEvent_Ljava_lang_String_Ljava_util_Map_Handler")]
		public unsafe override void LogEvent (string eventName, global::System.Collections.Generic.IDictionary<string, object> metadata)
		{
			const string __id = "logEvent.(Ljava/lang/String;Ljava/util/Map;)V";
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			// Converts the managed dictionary into a java.util.Map local reference, which is
			// deleted in finally along with the event-name string.
			IntPtr native_metadata = global::Android.Runtime.JavaDictionary<string, object>.ToLocalJniHandle (metadata);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_eventName);
				__args [1] = new JniArgumentValue (native_metadata);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventName);
				// Both local references created before the try are released here, whether or not
				// the Java call threw.
				JNIEnv.DeleteLocalRef (native_metadata);
				// The managed dictionary stays reachable until the converted map has been
				// released.
				GC.KeepAlive (metadata);
			}
		}

		[global::Android.Runtime.Register ("logout", "()V", "GetLogoutHandler")]
		public unsafe override void Logout ()
		{
			const string __id = "logout.()V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The Registration argument is handled like the other Java objects: its handle, or
		/// IntPtr.Zero for null, followed by a KeepAlive.
		/// </summary>
		[global::Android.Runtime.Register ("registerIdentifiedUser", "(Lio/intercom/android/sdk/identity/Registration;)V", "GetRegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_Handler")]
		public unsafe override void RegisterIdentifiedUser (IO.Intercom.Android.Identity.Registration registration)
		{
			const string __id = "registerIdentifiedUser.(Lio/intercom/android/sdk/identity/Registration;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((registration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) registration).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (registration);
			}
		}

		[global::Android.Runtime.Register ("registerUnidentifiedUser", "()V", "GetRegisterUnidentifiedUserHandler")]
		public unsafe override void RegisterUnidentifiedUser ()
		{
			const string __id = "registerUnidentifiedUser.()V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Mirrors AddUnreadConversationCountListener, differing only in the Java method key.
		/// </summary>
		[global::Android.Runtime.Register ("removeUnreadConversationCountListener", "(Lio/intercom/android/sdk/UnreadConversationCountListener;)V", "GetRemoveUnreadConversationCountListener_Lio_intercom_android_sdk_UnreadConversationCountListener_Handler")]
		public unsafe override void RemoveUnreadConversationCountListener (IO.Intercom.Android.IUnreadConversationCountListener listener)
		{
			const string __id = "removeUnreadConversationCountListener.(Lio/intercom/android/sdk/UnreadConversationCountListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Obsolete like DisplayConversationsList; it takes no arguments and dispatches the same
		/// way.
		/// </summary>
		[global::Android.Runtime.Register ("reset", "()V", "GetResetHandler")]
		[System.Obsolete ("deprecated")]
		public unsafe override void Reset ()
		{
			const string __id = "reset.()V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Same two-slot layout as FetchHelpCenterCollection: the string goes in slot 0 and the
		/// callback in slot 1.
		/// </summary>
		[global::Android.Runtime.Register ("searchHelpCenter", "(Ljava/lang/String;Lio/intercom/android/sdk/helpcenter/api/SearchRequestCallback;)V", "GetSearchHelpCenter_Ljava_lang_String_Lio_intercom_android_sdk_helpcenter_api_SearchRequestCallback_Handler")]
		public unsafe override void SearchHelpCenter (string p0, IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallback p1)
		{
			const string __id = "searchHelpCenter.(Ljava/lang/String;Lio/intercom/android/sdk/helpcenter/api/SearchRequestCallback;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		[global::Android.Runtime.Register ("setBottomPadding", "(I)V", "GetSetBottomPadding_IHandler")]
		public unsafe override void SetBottomPadding (int padding)
		{
			const string __id = "setBottomPadding.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A Java int is a primitive, so the value is copied into the slot directly and
				// nothing needs deleting or keeping alive afterwards.
				__args [0] = new JniArgumentValue (padding);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
			finally {
			}
		}

		/// <summary>
		/// The JNI name Intercom$Visibility uses $ to mark the Visibility type as nested inside the
		/// Java Intercom class.
		/// </summary>
		[global::Android.Runtime.Register ("setInAppMessageVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)V", "GetSetInAppMessageVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler")]
		public unsafe override void SetInAppMessageVisibility (IO.Intercom.Android.Sdk.Intercom.Visibility visibility)
		{
			const string __id = "setInAppMessageVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((visibility == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visibility).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (visibility);
			}
		}

		/// <summary>
		/// Same argument handling as SetInAppMessageVisibility; only the Java method key differs.
		/// </summary>
		[global::Android.Runtime.Register ("setLauncherVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)V", "GetSetLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler")]
		public unsafe override void SetLauncherVisibility (IO.Intercom.Android.Sdk.Intercom.Visibility visibility)
		{
			const string __id = "setLauncherVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((visibility == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visibility).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (visibility);
			}
		}

		[global::Android.Runtime.Register ("setUserHash", "(Ljava/lang/String;)V", "GetSetUserHash_Ljava_lang_String_Handler")]
		public unsafe override void SetUserHash (string hash)
		{
			const string __id = "setUserHash.(Ljava/lang/String;)V";
			// The hash string is copied into a local Java string that the finally block deletes.
			IntPtr native_hash = JNIEnv.NewString (hash);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_hash);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_hash);
			}
		}

		[global::Android.Runtime.Register ("updateUser", "(Lio/intercom/android/sdk/UserAttributes;)V", "GetUpdateUser_Lio_intercom_android_sdk_UserAttributes_Handler")]
		public unsafe override void UpdateUser (UserAttributes userAttributes)
		{
			const string __id = "updateUser.(Lio/intercom/android/sdk/UserAttributes;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// UserAttributes exposes Handle itself, so unlike the interface-typed arguments no
				// cast is needed; null again becomes IntPtr.Zero.
				__args [0] = new JniArgumentValue ((userAttributes == null) ? IntPtr.Zero : userAttributes.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (userAttributes);
			}
		}
	}
}
