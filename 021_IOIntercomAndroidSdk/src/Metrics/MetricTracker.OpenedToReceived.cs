/*
 * Connects the Java metric-reporting methods of MetricTracker to managed code in both directions.
 * Calls from managed code go through a public virtual method. It turns the managed arguments into
 * JNI values and calls the Java method through _members. Calls from Java go through a static n_
 * callback, which wraps the JNI handles it is given as managed objects and calls that same virtual
 * method. A static Get…Handler builds the callback's delegate once, caches it in a cb_ field and
 * hands it to the runtime named in the Register attribute. String arguments become JNI local
 * references that are deleted in a finally block, while Java-object arguments pass their existing
 * Handle and are kept alive with GC.KeepAlive until the call returns.
 */
using System;
using Android.Runtime;
using IO.Intercom.Android.Sdk.Overlay;
using IO.Intercom.Android.Sdk.Profile;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Metrics
{
	public unsafe partial class MetricTracker : global::Java.Lang.Object
	{
#pragma warning disable 0169
		/// <summary>
		/// Java reaches this when a managed subclass overrides openedMessengerNewConversation. It
		/// wraps the instance and argument handles as managed peers and forwards to the virtual
		/// method, so the override runs.
		/// </summary>
		static void n_OpenedMessengerNewConversation_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_launcherType)
		{
			// DoNotTransfer leaves the JNI reference owned by the calling Java frame, so the peer
			// lookup does not delete native__this. The trailing ! only silences the nullable
			// warning and does no check at runtime.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The launcher type is a Java object, not a string, so GetObject resolves it to its
			// managed binding type instead of copying it with JNIEnv.GetString.
			var launcherType = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Overlay.LauncherOpenBehaviour.LauncherType> (native_launcherType, JniHandleOwnership.DoNotTransfer)!;
			__this.OpenedMessengerNewConversation (launcherType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Register ties this member to the Java method name and its JNI signature. In the
		/// signature, L…; marks an object type, $ separates a nested class from its outer class,
		/// and V is a void return. The third argument names the static handler the runtime uses to
		/// connect a Java-side call to a managed override.
		/// </summary>
		[global::Android.Runtime.Register ("openedMessengerNewConversation", "(Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType;)V", "GetOpenedMessengerNewConversation_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_Handler")]
		public virtual unsafe void OpenedMessengerNewConversation (global::IO.Intercom.Android.Sdk.Overlay.LauncherOpenBehaviour.LauncherType launcherType)
		{
			// The try/finally makes the KeepAlive below run even when the Java call throws.
			try {
				// There is one slot per Java parameter. stackalloc puts the buffer on the stack,
				// so it needs no freeing and is gone when the method returns; this is why the
				// method is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null launcherType is sent as IntPtr.Zero, which Java receives as null.
				// Otherwise the wrapper's existing handle is passed and no new reference is
				// created, so nothing has to be deleted afterwards.
				__args [0] = new JniArgumentValue ((launcherType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) launcherType).Handle);
				// The member string joins the Java method name and its signature with a dot. It
				// must match the Java declaration exactly, or no method is found.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openedMessengerNewConversation.(Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType;)V", this, __args);
			} finally {
				// Only the raw Handle went into the buffer, so nothing else in this frame
				// references the managed wrapper. KeepAlive stops the wrapper from being
				// collected, and its Java reference released, before Java has finished with the
				// argument.
				GC.KeepAlive (launcherType);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this through the name in the Register attribute when it binds
		/// openedNativeHelpCenter for a managed subclass. It returns the delegate that serves as
		/// the native implementation.
		/// </summary>
		static Delegate GetOpenedNativeHelpCenter_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// The delegate is built on first request and stored in a static field. Later requests
			// return that same instance, and the static field keeps it from being reclaimed while
			// native code may still call it.
			if (cb_openedNativeHelpCenter_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_openedNativeHelpCenter_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OpenedNativeHelpCenter_Ljava_lang_String_Ljava_lang_String_);
			return cb_openedNativeHelpCenter_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// After the environment and instance pointers, the two string handles arrive in Java
		/// signature order: place first, then context.
		/// </summary>
		static void n_OpenedNativeHelpCenter_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_place, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a managed string. Because of DoNotTransfer,
			// the Java local reference stays with the caller and is not deleted here.
			var place = JNIEnv.GetString (native_place, JniHandleOwnership.DoNotTransfer)!;
			var context = JNIEnv.GetString (native_context, JniHandleOwnership.DoNotTransfer)!;
			__this.OpenedNativeHelpCenter (place, context);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature declares two java.lang.String parameters and a void return. The handler
		/// name given here must match the static method above character for character.
		/// </summary>
		[global::Android.Runtime.Register ("openedNativeHelpCenter", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOpenedNativeHelpCenter_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void OpenedNativeHelpCenter (string? place, string? context)
		{
			// Each managed string becomes a new JNI local reference. This method owns these
			// references and must delete them, unlike the borrowed handles in the n_ callbacks.
			var native_place = JNIEnv.NewString (place);
			var native_context = JNIEnv.NewString (context);
			// The finally releases both local references whether or not Java throws. This keeps
			// repeated calls within one long-lived native frame from filling the JNI local
			// reference table.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot order follows the Java parameter order: index 0 is place and index 1 is
				// context. Swapping them would silently swap the values Java records.
				__args [0] = new JniArgumentValue (native_place);
				__args [1] = new JniArgumentValue (native_context);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openedNativeHelpCenter.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_place);
				JNIEnv.DeleteLocalRef (native_context);
			}
		}

#pragma warning disable 0169
		static Delegate GetOpenedNewConversationFromHomeScreenHandler ()
		{
			// openedNewConversationFromHomeScreen takes no arguments, so the delegate type it is
			// cast to covers only the environment and instance pointers.
			if (cb_openedNewConversationFromHomeScreen == null)
				cb_openedNewConversationFromHomeScreen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OpenedNewConversationFromHomeScreen);
			return cb_openedNewConversationFromHomeScreen;
		}

		/// <summary>
		/// With no Java arguments there is nothing to convert. The callback only resolves the
		/// managed peer and forwards the call.
		/// </summary>
		static void n_OpenedNewConversationFromHomeScreen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OpenedNewConversationFromHomeScreen ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("openedNewConversationFromHomeScreen", "()V", "GetOpenedNewConversationFromHomeScreenHandler")]
		public virtual unsafe void OpenedNewConversationFromHomeScreen ()
		{
			// No argument buffer is needed, so null is passed in its place. There is no
			// try/finally, because no local reference or wrapper has to be cleaned up.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("openedNewConversationFromHomeScreen.()V", this, null);
		}

#pragma warning disable 0169
		static Delegate GetOpenedPushOnlyNotification_Ljava_lang_String_Handler ()
		{
			// This handler follows the same lazy pattern as the others but caches into its own
			// field, so each Java method keeps a distinct delegate.
			if (cb_openedPushOnlyNotification_Ljava_lang_String_ == null)
				cb_openedPushOnlyNotification_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OpenedPushOnlyNotification_Ljava_lang_String_);
			return cb_openedPushOnlyNotification_Ljava_lang_String_;
		}

		/// <summary>
		/// native_conversationId is the only Java argument. It follows the two fixed pointers that
		/// every callback here receives.
		/// </summary>
		static void n_OpenedPushOnlyNotification_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! has no runtime effect, so whatever GetString returns, null included, is passed
			// on unchanged to the virtual method.
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			__this.OpenedPushOnlyNotification (conversationId);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("openedPushOnlyNotification", "(Ljava/lang/String;)V", "GetOpenedPushOnlyNotification_Ljava_lang_String_Handler")]
		public virtual unsafe void OpenedPushOnlyNotification (string? conversationId)
		{
			// The local reference is created before the try, so the finally block only runs once
			// the reference exists.
			var native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				// Traced for conversationId "abc": a Java string is created, its handle goes into
				// slot 0, Java receives openedPushOnlyNotification("abc"), and the finally deletes
				// the reference.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openedPushOnlyNotification.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

#pragma warning disable 0169
		static Delegate GetProfileAutoOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_Handler ()
		{
			// profileAutoOpen takes a string and a Java object. Its delegate is cast to the same
			// two-handle shape used for openedNativeHelpCenter.
			if (cb_profileAutoOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_ == null)
				cb_profileAutoOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ProfileAutoOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_);
			return cb_profileAutoOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_;
		}

		static void n_ProfileAutoOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_profileType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The conversation id is copied as a string, while the profile type below is resolved
			// to its managed peer. They need different conversions because only the first is a
			// java.lang.String.
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			var profileType = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType> (native_profileType, JniHandleOwnership.DoNotTransfer)!;
			__this.ProfileAutoOpen (conversationId, profileType);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Register attributes for profileAutoOpen, profileClickedOpen and profileScrolledOpen
		/// share this signature. Only the Java method name and the handler name differ, so each
		/// still binds to its own Java method.
		/// </summary>
		[global::Android.Runtime.Register ("profileAutoOpen", "(Ljava/lang/String;Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;)V", "GetProfileAutoOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_Handler")]
		public virtual unsafe void ProfileAutoOpen (string? conversationId, global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType? profileType)
		{
			// Only the string needs a new local reference, because profileType is passed by its
			// existing handle. The cleanup below therefore differs by argument: DeleteLocalRef for
			// the string and KeepAlive for the object.
			var native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_conversationId);
				// A null profileType becomes IntPtr.Zero, which Java receives as null. Nothing on
				// the managed side rejects it before the call.
				__args [1] = new JniArgumentValue (profileType == null ? IntPtr.Zero : ((global::Java.Lang.Object) profileType).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("profileAutoOpen.(Ljava/lang/String;Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				// KeepAlive comes after DeleteLocalRef, but both run only once
				// InvokeVirtualVoidMethod has returned or thrown. That is the point that matters
				// for keeping the handle valid.
				GC.KeepAlive (profileType);
			}
		}

#pragma warning disable 0169
		static Delegate GetProfileClickedOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_Handler ()
		{
			// Its delegate is cached in a field separate from the profileAutoOpen one, even though
			// both use the same delegate type.
			if (cb_profileClickedOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_ == null)
				cb_profileClickedOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ProfileClickedOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_);
			return cb_profileClickedOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_;
		}

		/// <summary>
		/// This callback has the same shape as the profileAutoOpen callback. Only the virtual
		/// method it forwards to differs, so a subclass can override each profile event on its own.
		/// </summary>
		static void n_ProfileClickedOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_profileType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			var profileType = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType> (native_profileType, JniHandleOwnership.DoNotTransfer)!;
			__this.ProfileClickedOpen (conversationId, profileType);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("profileClickedOpen", "(Ljava/lang/String;Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;)V", "GetProfileClickedOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_Handler")]
		public virtual unsafe void ProfileClickedOpen (string? conversationId, global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType? profileType)
		{
			var native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_conversationId);
				// Slot 1 holds a handle borrowed from the profile type's managed wrapper. It stays
				// valid only while that wrapper is alive, which the KeepAlive in the finally
				// ensures.
				__args [1] = new JniArgumentValue (profileType == null ? IntPtr.Zero : ((global::Java.Lang.Object) profileType).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("profileClickedOpen.(Ljava/lang/String;Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				GC.KeepAlive (profileType);
			}
		}

#pragma warning disable 0169
		static Delegate GetProfileScrolledOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_Handler ()
		{
			// Scrolled-open gets its own cached delegate of the same two-handle shape as the auto
			// and clicked variants.
			if (cb_profileScrolledOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_ == null)
				cb_profileScrolledOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ProfileScrolledOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_);
			return cb_profileScrolledOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_;
		}

		static void n_ProfileScrolledOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_profileType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			// The profile type is looked up without the jnienv pointer, unlike the instance.
			// Either way, the handle stays owned by the caller.
			var profileType = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType> (native_profileType, JniHandleOwnership.DoNotTransfer)!;
			__this.ProfileScrolledOpen (conversationId, profileType);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("profileScrolledOpen", "(Ljava/lang/String;Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;)V", "GetProfileScrolledOpen_Ljava_lang_String_Lio_intercom_android_sdk_profile_ProfilePresenter_ProfileType_Handler")]
		public virtual unsafe void ProfileScrolledOpen (string? conversationId, global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType? profileType)
		{
			var native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (profileType == null ? IntPtr.Zero : ((global::Java.Lang.Object) profileType).Handle);
				// This member string differs from the other two profile methods only in the name
				// before the dot. A typo there would resolve to a different Java method or to
				// none.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("profileScrolledOpen.(Ljava/lang/String;Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				GC.KeepAlive (profileType);
			}
		}

#pragma warning disable 0169
		static Delegate GetReceivedComposerSuggestions_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// receivedComposerSuggestions takes three strings, so its delegate type has three
			// object-handle slots after the two pointers.
			if (cb_receivedComposerSuggestions_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_receivedComposerSuggestions_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ReceivedComposerSuggestions_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_receivedComposerSuggestions_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_ReceivedComposerSuggestions_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_suggestionId, IntPtr native_conversationId, IntPtr native_partId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The three ids are copied in signature order: suggestion, conversation, then part.
			// Each comes from its own Java string handle borrowed from the caller.
			var suggestionId = JNIEnv.GetString (native_suggestionId, JniHandleOwnership.DoNotTransfer)!;
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			var partId = JNIEnv.GetString (native_partId, JniHandleOwnership.DoNotTransfer)!;
			__this.ReceivedComposerSuggestions (suggestionId, conversationId, partId);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("receivedComposerSuggestions", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetReceivedComposerSuggestions_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ReceivedComposerSuggestions (string? suggestionId, string? conversationId, string? partId)
		{
			// Each string gets its own local reference, created in parameter order, and the
			// finally deletes them in that same order.
			var native_suggestionId = JNIEnv.NewString (suggestionId);
			var native_conversationId = JNIEnv.NewString (conversationId);
			var native_partId = JNIEnv.NewString (partId);
			try {
				// Example: suggestionId "s1", conversationId "c1" and partId "p1" fill slots 0, 1
				// and 2, matching the three Ljava/lang/String; entries of the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_suggestionId);
				__args [1] = new JniArgumentValue (native_conversationId);
				__args [2] = new JniArgumentValue (native_partId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("receivedComposerSuggestions.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_suggestionId);
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_partId);
			}
		}

#pragma warning disable 0169
		static Delegate GetReceivedMessageFromFullWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// receivedMessageFromFullWhenClosed begins with two Java booleans before three
			// strings. Its delegate shape therefore carries two boolean slots ahead of three
			// object-handle slots.
			if (cb_receivedMessageFromFullWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_receivedMessageFromFullWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZZLLL_V) n_ReceivedMessageFromFullWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_receivedMessageFromFullWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The booleans arrive as managed bool values and need no conversion; only the three string
		/// handles are copied.
		/// </summary>
		static void n_ReceivedMessageFromFullWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool isAttachment, bool hasArticle, IntPtr native_conversationId, IntPtr native_messageId, IntPtr native_messageStyle)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			var messageId = JNIEnv.GetString (native_messageId, JniHandleOwnership.DoNotTransfer)!;
			var messageStyle = JNIEnv.GetString (native_messageStyle, JniHandleOwnership.DoNotTransfer)!;
			__this.ReceivedMessageFromFullWhenClosed (isAttachment, hasArticle, conversationId, messageId, messageStyle);
		}
#pragma warning restore 0169

		/// <summary>
		/// In the JNI signature, ZZ stands for the two boolean parameters, which must also come
		/// first in the argument buffer.
		/// </summary>
		[global::Android.Runtime.Register ("receivedMessageFromFullWhenClosed", "(ZZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetReceivedMessageFromFullWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ReceivedMessageFromFullWhenClosed (bool isAttachment, bool hasArticle, string? conversationId, string? messageId, string? messageStyle)
		{
			// Only the strings need local references. isAttachment and hasArticle are plain values
			// carried inside JniArgumentValue and need no cleanup.
			var native_conversationId = JNIEnv.NewString (conversationId);
			var native_messageId = JNIEnv.NewString (messageId);
			var native_messageStyle = JNIEnv.NewString (messageStyle);
			try {
				// The five slots are 0 isAttachment, 1 hasArticle, 2 conversationId, 3 messageId
				// and 4 messageStyle. For example, (true, false, "c", "m", "s") puts true in slot
				// 0 and the handle for "s" in slot 4.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (isAttachment);
				__args [1] = new JniArgumentValue (hasArticle);
				__args [2] = new JniArgumentValue (native_conversationId);
				__args [3] = new JniArgumentValue (native_messageId);
				__args [4] = new JniArgumentValue (native_messageStyle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("receivedMessageFromFullWhenClosed.(ZZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_messageId);
				JNIEnv.DeleteLocalRef (native_messageStyle);
			}
		}

#pragma warning disable 0169
		static Delegate GetReceivedMessageFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// The snippet variant has the same parameter list as the full-message variant. It
			// differs only in the Java method it names and the cache field it uses.
			if (cb_receivedMessageFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_receivedMessageFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZZLLL_V) n_ReceivedMessageFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_receivedMessageFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_ReceivedMessageFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool isAttachment, bool hasArticle, IntPtr native_conversationId, IntPtr native_messageId, IntPtr native_messageStyle)
		{
			// Apart from the virtual method it targets, this callback converts its arguments
			// exactly as the full-message callback does.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			var messageId = JNIEnv.GetString (native_messageId, JniHandleOwnership.DoNotTransfer)!;
			var messageStyle = JNIEnv.GetString (native_messageStyle, JniHandleOwnership.DoNotTransfer)!;
			__this.ReceivedMessageFromSnippetWhenClosed (isAttachment, hasArticle, conversationId, messageId, messageStyle);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("receivedMessageFromSnippetWhenClosed", "(ZZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetReceivedMessageFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ReceivedMessageFromSnippetWhenClosed (bool isAttachment, bool hasArticle, string? conversationId, string? messageId, string? messageStyle)
		{
			var native_conversationId = JNIEnv.NewString (conversationId);
			var native_messageId = JNIEnv.NewString (messageId);
			var native_messageStyle = JNIEnv.NewString (messageStyle);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (isAttachment);
				__args [1] = new JniArgumentValue (hasArticle);
				__args [2] = new JniArgumentValue (native_conversationId);
				__args [3] = new JniArgumentValue (native_messageId);
				__args [4] = new JniArgumentValue (native_messageStyle);
				// Because both variants share one signature, the method name in this string is the
				// only thing that sends the event to receivedMessageFromSnippetWhenClosed instead
				// of the full-message method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("receivedMessageFromSnippetWhenClosed.(ZZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_messageId);
				JNIEnv.DeleteLocalRef (native_messageStyle);
			}
		}

#pragma warning disable 0169
		static Delegate GetReceivedNotificationFromBadgeWhenMessengerClosed_Ljava_lang_String_Handler ()
		{
			// The badge value travels as a Java string rather than a number, so its delegate uses
			// the same single-handle shape as the id methods.
			if (cb_receivedNotificationFromBadgeWhenMessengerClosed_Ljava_lang_String_ == null)
				cb_receivedNotificationFromBadgeWhenMessengerClosed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReceivedNotificationFromBadgeWhenMessengerClosed_Ljava_lang_String_);
			return cb_receivedNotificationFromBadgeWhenMessengerClosed_Ljava_lang_String_;
		}

		static void n_ReceivedNotificationFromBadgeWhenMessengerClosed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_badgeValue)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var badgeValue = JNIEnv.GetString (native_badgeValue, JniHandleOwnership.DoNotTransfer)!;
			__this.ReceivedNotificationFromBadgeWhenMessengerClosed (badgeValue);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("receivedNotificationFromBadgeWhenMessengerClosed", "(Ljava/lang/String;)V", "GetReceivedNotificationFromBadgeWhenMessengerClosed_Ljava_lang_String_Handler")]
		public virtual unsafe void ReceivedNotificationFromBadgeWhenMessengerClosed (string? badgeValue)
		{
			// badgeValue is passed through as text; no parsing or range check happens on the
			// managed side.
			var native_badgeValue = JNIEnv.NewString (badgeValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_badgeValue);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("receivedNotificationFromBadgeWhenMessengerClosed.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_badgeValue);
			}
		}

#pragma warning disable 0169
		static Delegate GetReceivedOperatorReply_Ljava_lang_String_Handler ()
		{
			// The first handler request creates the receivedOperatorReply delegate, and later
			// requests return the stored one.
			if (cb_receivedOperatorReply_Ljava_lang_String_ == null)
				cb_receivedOperatorReply_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReceivedOperatorReply_Ljava_lang_String_);
			return cb_receivedOperatorReply_Ljava_lang_String_;
		}

		static void n_ReceivedOperatorReply_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			__this.ReceivedOperatorReply (conversationId);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("receivedOperatorReply", "(Ljava/lang/String;)V", "GetReceivedOperatorReply_Ljava_lang_String_Handler")]
		public virtual unsafe void ReceivedOperatorReply (string? conversationId)
		{
			// The conversation id becomes a local reference owned by this method. It is released
			// in the finally once Java returns.
			var native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("receivedOperatorReply.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

#pragma warning disable 0169
		static Delegate GetReceivedPushNotification_Ljava_lang_String_Handler ()
		{
			// receivedPushNotification shares the single-string delegate shape with
			// openedPushOnlyNotification, receivedOperatorReply and the badge method, yet caches
			// its own delegate.
			if (cb_receivedPushNotification_Ljava_lang_String_ == null)
				cb_receivedPushNotification_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReceivedPushNotification_Ljava_lang_String_);
			return cb_receivedPushNotification_Ljava_lang_String_;
		}

		static void n_ReceivedPushNotification_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			__this.ReceivedPushNotification (conversationId);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("receivedPushNotification", "(Ljava/lang/String;)V", "GetReceivedPushNotification_Ljava_lang_String_Handler")]
		public virtual unsafe void ReceivedPushNotification (string? conversationId)
		{
			var native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				// As in the other single-string wrappers, slot 0 carries the conversation id's
				// local reference, which the finally deletes after Java returns or throws.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("receivedPushNotification.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

	}
}
