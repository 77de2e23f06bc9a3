/*
 * Exposes the Java MetricTracker's event-reporting methods to C# and lets Java calls reach managed
 * overrides. Each public virtual method turns its managed arguments into JNI values. It then calls
 * the Java method by its name and JNI signature through _members and frees any local references it
 * created in a finally block. Most methods also have a static Get…Handler and n_ callback pair
 * that works in the other direction. Java reaches the n_ method through a cached delegate, which
 * wraps the raw handles without taking ownership and calls the virtual method, so a managed
 * subclass override receives the call. The Register attributes tie each managed method to its Java
 * name, signature and handler.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Metrics {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']"
	public partial class MetricTracker : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='sentInNewFollowupConversation' and count(parameter)=6 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='boolean'] and parameter[6][@type='java.lang.String']]"
		[Register ("sentInNewFollowupConversation", "(ZZLjava/lang/String;Ljava/lang/String;ZLjava/lang/String;)V", "GetSentInNewFollowupConversation_ZZLjava_lang_String_Ljava_lang_String_ZLjava_lang_String_Handler")]
		public unsafe virtual void SentInNewFollowupConversation (bool isAttachment, bool isGif, string partId, string conversationId, bool withinOfficeHours, string closedConversationId)
		{
			// JNIEnv.NewString copies each managed string into a new Java string and returns a JNI
			// local reference. All three are created before the try, so the finally below frees
			// them whether the Java call returns or throws.
			IntPtr native_partId = JNIEnv.NewString (partId);
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_closedConversationId = JNIEnv.NewString (closedConversationId);
			try {
				// stackalloc places the six-slot argument array on the stack, so no managed heap
				// allocation is made and it is gone on return. The slot order must follow the JNI
				// signature exactly: boolean, boolean, String, String, boolean, String.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (isAttachment);
				__args [1] = new JniArgumentValue (isGif);
				__args [2] = new JniArgumentValue (native_partId);
				__args [3] = new JniArgumentValue (native_conversationId);
				__args [4] = new JniArgumentValue (withinOfficeHours);
				__args [5] = new JniArgumentValue (native_closedConversationId);
				// The lookup key is the Java method name joined to its JNI signature by a dot, and
				// the method is resolved by that exact text. Changing the parameter list without
				// changing this string breaks the call. Virtual dispatch means a Java subclass
				// override runs instead of the base method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sentInNewFollowupConversation.(ZZLjava/lang/String;Ljava/lang/String;ZLjava/lang/String;)V", this, __args);
			} finally {
				// JNI local references occupy a limited per-thread table. Deleting them here keeps
				// repeated metric calls on a long-lived native thread from filling it.
				JNIEnv.DeleteLocalRef (native_partId);
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_closedConversationId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='viewedMessengerSheet' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("viewedMessengerSheet", "(Ljava/lang/String;Ljava/lang/String;Z)V", "GetViewedMessengerSheet_Ljava_lang_String_Ljava_lang_String_ZHandler")]
		public unsafe virtual void ViewedMessengerSheet (string conversationId, string url, bool isHomeScreen)
		{
			// Same pattern for the two strings. The boolean isHomeScreen goes into the array as a
			// primitive and needs no reference or cleanup.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				// Three slots in signature order (String, String, Z): conversationId, url,
				// isHomeScreen.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_url);
				__args [2] = new JniArgumentValue (isHomeScreen);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("viewedMessengerSheet.(Ljava/lang/String;Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_url);
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate the runtime registers as the native implementation of sentReaction
		/// for a managed type that overrides SentReaction; the Register attribute on SentReaction
		/// names this method as its connector. The delegate is built once and kept in the static
		/// field, whose reference also stops it from being collected while native code can still
		/// call it.
		/// </summary>
		static Delegate GetSentReaction_Ljava_lang_String_Ljava_lang_String_ILio_intercom_android_sdk_metrics_MetricTracker_ReactionLocation_Handler ()
		{
			// The first call creates it and later calls return the same instance. The cast's
			// delegate type must match n_SentReaction's parameter shape: env and this pointers,
			// two reference handles, an int and one more reference, returning nothing.
			if (cb_sentReaction_Ljava_lang_String_Ljava_lang_String_ILio_intercom_android_sdk_metrics_MetricTracker_ReactionLocation_ == null)
				cb_sentReaction_Ljava_lang_String_Ljava_lang_String_ILio_intercom_android_sdk_metrics_MetricTracker_ReactionLocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIL_V) n_SentReaction_Ljava_lang_String_Ljava_lang_String_ILio_intercom_android_sdk_metrics_MetricTracker_ReactionLocation_);
			return cb_sentReaction_Ljava_lang_String_Ljava_lang_String_ILio_intercom_android_sdk_metrics_MetricTracker_ReactionLocation_;
		}

		/// <summary>
		/// Entry point Java reaches through the registered delegate. It turns raw JNI handles into
		/// managed values and forwards them to the virtual SentReaction, so a managed override gets
		/// the call.
		/// </summary>
		static void n_SentReaction_Ljava_lang_String_Ljava_lang_String_ILio_intercom_android_sdk_metrics_MetricTracker_ReactionLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_messageId, int reactionIndex, IntPtr native_reactionLocation)
		{
			// DoNotTransfer leaves the handle owned by the Java caller, so the lookup neither
			// deletes nor takes over the reference. The trailing ! only silences nullable-analysis
			// warnings and performs no runtime check.
			MetricTracker __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			string messageId = JNIEnv.GetString (native_messageId, JniHandleOwnership.DoNotTransfer)!;
			// reactionLocation keeps a nullable type with no !, matching the nullable parameter of
			// SentReaction.
			global::IO.Intercom.Android.Sdk.Metrics.MetricTracker.ReactionLocation? reactionLocation = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker.ReactionLocation> (native_reactionLocation, JniHandleOwnership.DoNotTransfer);
			__this.SentReaction (conversationId, messageId, reactionIndex, reactionLocation);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='sentReaction' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='io.intercom.android.sdk.metrics.MetricTracker.ReactionLocation']]"
		[Register ("sentReaction", "(Ljava/lang/String;Ljava/lang/String;ILio/intercom/android/sdk/metrics/MetricTracker$ReactionLocation;)V", "GetSentReaction_Ljava_lang_String_Ljava_lang_String_ILio_intercom_android_sdk_metrics_MetricTracker_ReactionLocation_Handler")]
		public unsafe virtual void SentReaction (string conversationId, string messageId, int reactionIndex, global::IO.Intercom.Android.Sdk.Metrics.MetricTracker.ReactionLocation? reactionLocation)
		{
			// Only the two strings need new local references here. The int goes in by value, and
			// the ReactionLocation already has a Java handle of its own.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_messageId = JNIEnv.NewString (messageId);
			try {
				// Four slots in the order the signature lists them: String, String, I, then the
				// ReactionLocation reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_messageId);
				__args [2] = new JniArgumentValue (reactionIndex);
				// A null reactionLocation becomes IntPtr.Zero, which Java receives as null.
				// Otherwise the peer's existing Handle is passed without creating a reference,
				// which is why the finally deletes nothing for it.
				__args [3] = new JniArgumentValue (reactionLocation == null ? IntPtr.Zero : reactionLocation.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sentReaction.(Ljava/lang/String;Ljava/lang/String;ILio/intercom/android/sdk/metrics/MetricTracker$ReactionLocation;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_messageId);
				// GC.KeepAlive keeps the managed peer reachable until the Java call has returned,
				// so collection cannot release its handle while Java is still using it.
				GC.KeepAlive (reactionLocation);
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for sentToPermissionSettings, created on the first call and cached. Its
		/// delegate type matches n_SentToPermissionSettings: env and this, three string handles and
		/// a boolean.
		/// </summary>
		static Delegate GetSentToPermissionSettings_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_sentToPermissionSettings_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z == null)
				cb_sentToPermissionSettings_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLZ_V) n_SentToPermissionSettings_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z);
			return cb_sentToPermissionSettings_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Converts the three string handles to managed strings. isGranted arrives as a plain bool
		/// and is passed through unchanged.
		/// </summary>
		static void n_SentToPermissionSettings_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_permissionType, IntPtr native_instanceId, IntPtr native_source, bool isGranted)
		{
			MetricTracker __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string permissionType = JNIEnv.GetString (native_permissionType, JniHandleOwnership.DoNotTransfer)!;
			string instanceId = JNIEnv.GetString (native_instanceId, JniHandleOwnership.DoNotTransfer)!;
			string source = JNIEnv.GetString (native_source, JniHandleOwnership.DoNotTransfer)!;
			__this.SentToPermissionSettings (permissionType, instanceId, source, isGranted);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='sentToPermissionSettings' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean']]"
		[Register ("sentToPermissionSettings", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", "GetSentToPermissionSettings_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZHandler")]
		public unsafe virtual void SentToPermissionSettings (string permissionType, string instanceId, string source, bool isGranted)
		{
			// Three local string references are created before the try, so all three are released
			// in the finally.
			IntPtr native_permissionType = JNIEnv.NewString (permissionType);
			IntPtr native_instanceId = JNIEnv.NewString (instanceId);
			IntPtr native_source = JNIEnv.NewString (source);
			try {
				// Four slots in signature order (String, String, String, Z). Placing isGranted
				// anywhere but last would not match the signature Java expects.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_permissionType);
				__args [1] = new JniArgumentValue (native_instanceId);
				__args [2] = new JniArgumentValue (native_source);
				__args [3] = new JniArgumentValue (isGranted);
				// The key text must stay identical to the Register signature above, with the
				// method name prefixed and joined by a dot.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sentToPermissionSettings.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_permissionType);
				JNIEnv.DeleteLocalRef (native_instanceId);
				JNIEnv.DeleteLocalRef (native_source);
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Same create-once-and-cache pattern, for skippedPermission with three string arguments.
		/// </summary>
		static Delegate GetSkippedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_skippedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_skippedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SkippedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_skippedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirrors n_SentToPermissionSettings without the boolean: three strings from Java,
		/// forwarded in order to SkippedPermission.
		/// </summary>
		static void n_SkippedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permissionType, IntPtr native_instanceId, IntPtr native_source)
		{
			MetricTracker __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string permissionType = JNIEnv.GetString (native_permissionType, JniHandleOwnership.DoNotTransfer)!;
			string instanceId = JNIEnv.GetString (native_instanceId, JniHandleOwnership.DoNotTransfer)!;
			string source = JNIEnv.GetString (native_source, JniHandleOwnership.DoNotTransfer)!;
			__this.SkippedPermission (permissionType, instanceId, source);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='skippedPermission' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("skippedPermission", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSkippedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual void SkippedPermission (string permissionType, string instanceId, string source)
		{
			// Each string gets its own local reference, and each is deleted in the finally below.
			IntPtr native_permissionType = JNIEnv.NewString (permissionType);
			IntPtr native_instanceId = JNIEnv.NewString (instanceId);
			IntPtr native_source = JNIEnv.NewString (source);
			try {
				// Three reference slots: permissionType, instanceId, source.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_permissionType);
				__args [1] = new JniArgumentValue (native_instanceId);
				__args [2] = new JniArgumentValue (native_source);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("skippedPermission.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_permissionType);
				JNIEnv.DeleteLocalRef (native_instanceId);
				JNIEnv.DeleteLocalRef (native_source);
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Handler for the one-argument startConversation. Its delegate covers env, this and a
		/// single reference.
		/// </summary>
		static Delegate GetStartConversation_Ljava_lang_String_Handler ()
		{
			if (cb_startConversation_Ljava_lang_String_ == null)
				cb_startConversation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StartConversation_Ljava_lang_String_);
			return cb_startConversation_Ljava_lang_String_;
		}

		/// <summary>
		/// Resolves the receiver, converts the one conversation id handle and forwards it.
		/// </summary>
		static void n_StartConversation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
		{
			MetricTracker __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			__this.StartConversation (conversationId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='startConversation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("startConversation", "(Ljava/lang/String;)V", "GetStartConversation_Ljava_lang_String_Handler")]
		public unsafe virtual void StartConversation (string conversationId)
		{
			// The single string is the only local reference, and it is freed in the finally.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startConversation.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Handler for startFollowupConversation, which takes two reference arguments after env and
		/// this.
		/// </summary>
		static Delegate GetStartFollowupConversation_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_startFollowupConversation_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_startFollowupConversation_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StartFollowupConversation_Ljava_lang_String_Ljava_lang_String_);
			return cb_startFollowupConversation_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both id handles are read without taking ownership and forwarded in the same order.
		/// </summary>
		static void n_StartFollowupConversation_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_closedConverastionId)
		{
			MetricTracker __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			string closedConverastionId = JNIEnv.GetString (native_closedConverastionId, JniHandleOwnership.DoNotTransfer)!;
			__this.StartFollowupConversation (conversationId, closedConverastionId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='startFollowupConversation' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("startFollowupConversation", "(Ljava/lang/String;Ljava/lang/String;)V", "GetStartFollowupConversation_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual void StartFollowupConversation (string conversationId, string closedConverastionId)
		{
			// Two local string references, both released in the finally even if the Java call
			// throws.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_closedConverastionId = JNIEnv.NewString (closedConverastionId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_closedConverastionId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startFollowupConversation.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_closedConverastionId);
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Handler for startedCarouselFetching. It has the same two-reference shape as the
		/// follow-up handler, so it uses the same delegate type.
		/// </summary>
		static Delegate GetStartedCarouselFetching_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_startedCarouselFetching_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_startedCarouselFetching_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StartedCarouselFetching_Ljava_lang_String_Ljava_lang_String_);
			return cb_startedCarouselFetching_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts requestId and source and forwards them to the virtual StartedCarouselFetching.
		/// </summary>
		static void n_StartedCarouselFetching_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_requestId, IntPtr native_source)
		{
			MetricTracker __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string requestId = JNIEnv.GetString (native_requestId, JniHandleOwnership.DoNotTransfer)!;
			string source = JNIEnv.GetString (native_source, JniHandleOwnership.DoNotTransfer)!;
			__this.StartedCarouselFetching (requestId, source);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='startedCarouselFetching' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("startedCarouselFetching", "(Ljava/lang/String;Ljava/lang/String;)V", "GetStartedCarouselFetching_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual void StartedCarouselFetching (string requestId, string source)
		{
			// requestId goes in slot 0 and source in slot 1. Swapping them would still match the
			// signature but would send the values in the wrong places.
			IntPtr native_requestId = JNIEnv.NewString (requestId);
			IntPtr native_source = JNIEnv.NewString (source);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_requestId);
				__args [1] = new JniArgumentValue (native_source);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startedCarouselFetching.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_requestId);
				JNIEnv.DeleteLocalRef (native_source);
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Handler for the parameterless startedToPlayVideo. Its delegate takes only env and this.
		/// </summary>
		static Delegate GetStartedToPlayVideoHandler ()
		{
			if (cb_startedToPlayVideo == null)
				cb_startedToPlayVideo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartedToPlayVideo);
			return cb_startedToPlayVideo;
		}

		/// <summary>
		/// Only the receiver has to be resolved, because there are no arguments to convert.
		/// </summary>
		static void n_StartedToPlayVideo (IntPtr jnienv, IntPtr native__this)
		{
			MetricTracker __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartedToPlayVideo ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='startedToPlayVideo' and count(parameter)=0]"
		[Register ("startedToPlayVideo", "()V", "GetStartedToPlayVideoHandler")]
		public unsafe virtual void StartedToPlayVideo ()
		{
			// With no parameters there is nothing to marshal or free, so null stands in for the
			// argument array and no try/finally is needed.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("startedToPlayVideo.()V", this, null);
		}
#pragma warning disable 0169
		/// <summary>
		/// Handler for viewedArticleSuggestions, whose single argument is a java.util.List
		/// reference.
		/// </summary>
		static Delegate GetViewedArticleSuggestions_Ljava_util_List_Handler ()
		{
			if (cb_viewedArticleSuggestions_Ljava_util_List_ == null)
				cb_viewedArticleSuggestions_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ViewedArticleSuggestions_Ljava_util_List_);
			return cb_viewedArticleSuggestions_Ljava_util_List_;
		}

		static void n_ViewedArticleSuggestions_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_articleIds)
		{
			MetricTracker __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList<string>.FromJniHandle presents the Java list as an IList<string> without
			// taking ownership of the handle. The ! only quiets the warning, since
			// ViewedArticleSuggestions accepts a nullable list anyway.
			global::System.Collections.Generic.IList<string>? articleIds = global::Android.Runtime.JavaList<string>.FromJniHandle (native_articleIds, JniHandleOwnership.DoNotTransfer);
			__this.ViewedArticleSuggestions (articleIds!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='viewedArticleSuggestions' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("viewedArticleSuggestions", "(Ljava/util/List;)V", "GetViewedArticleSuggestions_Ljava_util_List_Handler")]
		public unsafe virtual void ViewedArticleSuggestions (global::System.Collections.Generic.IList<string>? articleIds)
		{
			// ToLocalJniHandle yields a local JNI reference to a java.util.List for articleIds,
			// and the finally deletes it after the call.
			IntPtr native_articleIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (articleIds);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_articleIds);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("viewedArticleSuggestions.(Ljava/util/List;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_articleIds);
				// Keeps articleIds reachable until the Java call and the reference cleanup have
				// both finished.
				GC.KeepAlive (articleIds);
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Handler for viewedInApp. The delegate shape is env, this, two references and an int.
		/// </summary>
		static Delegate GetViewedInApp_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_viewedInApp_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_viewedInApp_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_ViewedInApp_Ljava_lang_String_Ljava_lang_String_I);
			return cb_viewedInApp_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// context arrives as a plain Java int and is forwarded unchanged; only the two string
		/// handles need converting.
		/// </summary>
		static void n_ViewedInApp_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_messageId, int context)
		{
			MetricTracker __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			string messageId = JNIEnv.GetString (native_messageId, JniHandleOwnership.DoNotTransfer)!;
			__this.ViewedInApp (conversationId, messageId, context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='viewedInApp' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("viewedInApp", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetViewedInApp_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public unsafe virtual void ViewedInApp (string conversationId, string messageId, int context)
		{
			// Two local string references, freed in the finally.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_messageId = JNIEnv.NewString (messageId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_messageId);
				__args [2] = new JniArgumentValue (context);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("viewedInApp.(Ljava/lang/String;Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_messageId);
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Handler for viewedInAppFromMessenger, which takes three string references after env and
		/// this. It uses the same delegate type as the skippedPermission handler.
		/// </summary>
		static Delegate GetViewedInAppFromMessenger_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_viewedInAppFromMessenger_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_viewedInAppFromMessenger_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ViewedInAppFromMessenger_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_viewedInAppFromMessenger_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts conversationId, messageId and messageStyle in signature order and forwards
		/// them.
		/// </summary>
		static void n_ViewedInAppFromMessenger_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_messageId, IntPtr native_messageStyle)
		{
			MetricTracker __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			string messageId = JNIEnv.GetString (native_messageId, JniHandleOwnership.DoNotTransfer)!;
			string messageStyle = JNIEnv.GetString (native_messageStyle, JniHandleOwnership.DoNotTransfer)!;
			__this.ViewedInAppFromMessenger (conversationId, messageId, messageStyle);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='viewedInAppFromMessenger' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("viewedInAppFromMessenger", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetViewedInAppFromMessenger_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual void ViewedInAppFromMessenger (string conversationId, string messageId, string messageStyle)
		{
			// Three local string references, one per argument, all deleted in the finally.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_messageId = JNIEnv.NewString (messageId);
			IntPtr native_messageStyle = JNIEnv.NewString (messageStyle);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_messageId);
				__args [2] = new JniArgumentValue (native_messageStyle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("viewedInAppFromMessenger.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_messageId);
				JNIEnv.DeleteLocalRef (native_messageStyle);
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Handler for viewedMessengerSheet, which pairs with ViewedMessengerSheet earlier in the
		/// class: two strings and a boolean.
		/// </summary>
		static Delegate GetViewedMessengerSheet_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_viewedMessengerSheet_Ljava_lang_String_Ljava_lang_String_Z == null)
				cb_viewedMessengerSheet_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_ViewedMessengerSheet_Ljava_lang_String_Ljava_lang_String_Z);
			return cb_viewedMessengerSheet_Ljava_lang_String_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Forwards conversationId, url and isHomeScreen to the virtual ViewedMessengerSheet.
		/// </summary>
		static void n_ViewedMessengerSheet_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_url, bool isHomeScreen)
		{
			MetricTracker __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer)!;
			__this.ViewedMessengerSheet (conversationId, url, isHomeScreen);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for viewedNativeHelpCenter. It shares the delegate type of the messenger-sheet
		/// handler because both take two references and a boolean, even though the second reference
		/// here is a java.lang.Boolean object rather than a string.
		/// </summary>
		static Delegate GetViewedNativeHelpCenter_Ljava_lang_String_Ljava_lang_Boolean_ZHandler ()
		{
			if (cb_viewedNativeHelpCenter_Ljava_lang_String_Ljava_lang_Boolean_Z == null)
				cb_viewedNativeHelpCenter_Ljava_lang_String_Ljava_lang_Boolean_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_ViewedNativeHelpCenter_Ljava_lang_String_Ljava_lang_Boolean_Z);
			return cb_viewedNativeHelpCenter_Ljava_lang_String_Ljava_lang_Boolean_Z;
		}

		/// <summary>
		/// filtered is a boxed java.lang.Boolean, so it can be true, false or null, unlike the
		/// primitive isFromSearchBrowse.
		/// </summary>
		static void n_ViewedNativeHelpCenter_Ljava_lang_String_Ljava_lang_Boolean_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_place, IntPtr native_filtered, bool isFromSearchBrowse)
		{
			MetricTracker __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string place = JNIEnv.GetString (native_place, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Boolean handle as a managed peer without taking ownership. It stays
			// nullable with no !, matching the method's parameter.
			global::Java.Lang.Boolean? filtered = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_filtered, JniHandleOwnership.DoNotTransfer);
			__this.ViewedNativeHelpCenter (place, filtered, isFromSearchBrowse);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='viewedNativeHelpCenter' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Boolean'] and parameter[3][@type='boolean']]"
		[Register ("viewedNativeHelpCenter", "(Ljava/lang/String;Ljava/lang/Boolean;Z)V", "GetViewedNativeHelpCenter_Ljava_lang_String_Ljava_lang_Boolean_ZHandler")]
		public unsafe virtual void ViewedNativeHelpCenter (string? place, global::Java.Lang.Boolean? filtered, bool isFromSearchBrowse)
		{
			// place is the only argument that needs a new local reference; the Boolean already has
			// a handle.
			IntPtr native_place = JNIEnv.NewString (place);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_place);
				// As with reactionLocation, a null filtered reaches Java as IntPtr.Zero (null),
				// and a non-null one passes its existing handle.
				__args [1] = new JniArgumentValue (filtered == null ? IntPtr.Zero : filtered.Handle);
				__args [2] = new JniArgumentValue (isFromSearchBrowse);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("viewedNativeHelpCenter.(Ljava/lang/String;Ljava/lang/Boolean;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_place);
				// Keeps the Boolean peer alive until after the Java call, since only its raw
				// handle was placed in the argument array.
				GC.KeepAlive (filtered);
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Handler for viewedPushNotification, which takes one reference after env and this. Like
		/// the others, it is created on the first call and cached.
		/// </summary>
		static Delegate GetViewedPushNotification_Ljava_lang_String_Handler ()
		{
			if (cb_viewedPushNotification_Ljava_lang_String_ == null)
				cb_viewedPushNotification_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ViewedPushNotification_Ljava_lang_String_);
			return cb_viewedPushNotification_Ljava_lang_String_;
		}
#pragma warning restore 0169
	}
}
