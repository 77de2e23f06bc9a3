using System;
using System.Collections.Generic;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Metrics {
	public partial class MetricTracker : global::Java.Lang.Object {


		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='closedMessengerSheet' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("closedMessengerSheet", "(Ljava/lang/String;Ljava/lang/String;Z)V", "GetClosedMessengerSheet_Ljava_lang_String_Ljava_lang_String_ZHandler")]
		public unsafe virtual void ClosedMessengerSheet (string conversationId, string url, bool isHomeScreen)
		{
			// The key joins the Java method name with its JNI descriptor: two Strings
			// (Ljava/lang/String;), one boolean (Z) and a void return (V). It has to stay in step
			// with the signature in the Register attribute above, because _members looks the
			// method up by this exact text.
			const string __id = "closedMessengerSheet.(Ljava/lang/String;Ljava/lang/String;Z)V";
			// Each managed string becomes a new JNI local reference that this method owns until
			// the finally block deletes it.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				// Three slots live on the stack, one per Java parameter, in declaration order:
				// conversationId, url, isHomeScreen. The pointer is valid only while this method
				// runs, which is long enough because the Java call is synchronous.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_url);
				// The bool goes across by value as a Java boolean, so it needs no reference and no
				// cleanup.
				__args [2] = new JniArgumentValue (isHomeScreen);
				// Calls the Java method on this object's Java peer, using __id to find the method
				// and the stack array as its arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Cleanup runs even if the Java call throws, so repeated tracking calls do not
				// pile up entries in the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate that Java registration binds to completedCarousel; the Register
		/// attribute on CompletedCarousel names this method as its handler.
		/// </summary>
		static Delegate GetCompletedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIHandler ()
		{
			// The first request builds the delegate through JNINativeWrapper and stores it in the
			// static field, and later requests reuse it. The static field also keeps the delegate
			// referenced for as long as native code may call it.
			if (cb_completedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II == null)
				cb_completedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLII_V) n_CompletedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II);
			return cb_completedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II;
		}

		/// <summary>
		/// Java-to-managed entry point. Arguments arrive as the JNI environment, the Java receiver,
		/// three string handles and two ints, in the same order as the Java signature.
		/// </summary>
		static void n_CompletedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_instanceId, IntPtr native_source, int screensInMessage, int screensShown)
		{
			// DoNotTransfer leaves the handle owned by the Java caller; this lookup only finds the
			// managed object bound to that peer.
			global::IO.Intercom.Android.Sdk.Metrics.MetricTracker __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each string handle is read into a managed string without taking ownership, so
			// nothing in this method needs deleting.
			string context = JNIEnv.GetString (native_context, JniHandleOwnership.DoNotTransfer);
			string instanceId = JNIEnv.GetString (native_instanceId, JniHandleOwnership.DoNotTransfer);
			string source = JNIEnv.GetString (native_source, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so a C# subclass that overrides CompletedCarousel receives
			// calls that start on the Java side.
			__this.CompletedCarousel (context, instanceId, source, screensInMessage, screensShown);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='completedCarousel' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("completedCarousel", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;II)V", "GetCompletedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIHandler")]
		public unsafe virtual void CompletedCarousel (string context, string instanceId, string source, int screensInMessage, int screensShown)
		{
			// The descriptor lists three Strings, then two ints (I), then a void return; the order
			// must match the __args slots below.
			const string __id = "completedCarousel.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;II)V";
			IntPtr native_context = JNIEnv.NewString (context);
			IntPtr native_instanceId = JNIEnv.NewString (instanceId);
			IntPtr native_source = JNIEnv.NewString (source);
			try {
				// Five slots, one per Java parameter. The ints are stored by value after the three
				// string handles; for example, screensInMessage 4 and screensShown 2 land in slots
				// 3 and 4 as 4 and 2.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_context);
				__args [1] = new JniArgumentValue (native_instanceId);
				__args [2] = new JniArgumentValue (native_source);
				__args [3] = new JniArgumentValue (screensInMessage);
				__args [4] = new JniArgumentValue (screensShown);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the three string references are deleted; the int slots hold plain values
				// and own nothing.
				JNIEnv.DeleteLocalRef (native_context);
				JNIEnv.DeleteLocalRef (native_instanceId);
				JNIEnv.DeleteLocalRef (native_source);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter named by the Register attribute on CompletedVideo; it follows the same
		/// cache-on-first-use pattern as the other handlers.
		/// </summary>
		static Delegate GetCompletedVideoHandler ()
		{
			// Creates the delegate only on first use and reuses the cached one afterwards.
			if (cb_completedVideo == null)
				cb_completedVideo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CompletedVideo);
			return cb_completedVideo;
		}

		/// <summary>
		/// Receives just the environment and the Java receiver, because completedVideo takes no
		/// parameters.
		/// </summary>
		static void n_CompletedVideo (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Metrics.MetricTracker __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards straight to the virtual method, where a managed override can run.
			__this.CompletedVideo ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='completedVideo' and count(parameter)=0]"
		[Register ("completedVideo", "()V", "GetCompletedVideoHandler")]
		public unsafe virtual void CompletedVideo ()
		{
			// The descriptor "()V" means no parameters and a void return.
			const string __id = "completedVideo.()V";
			// With no parameters there is nothing to marshal, so null stands in for the argument
			// array and no try/finally cleanup is needed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for dismissInAppCommentSnippet, referenced by name from the Register
		/// attribute on DismissInAppCommentSnippet.
		/// </summary>
		static Delegate GetDismissInAppCommentSnippet_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_dismissInAppCommentSnippet_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_dismissInAppCommentSnippet_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DismissInAppCommentSnippet_Ljava_lang_String_Ljava_lang_String_);
			return cb_dismissInAppCommentSnippet_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives two string handles: the conversation id first, then the comment id.
		/// </summary>
		static void n_DismissInAppCommentSnippet_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_commentId)
		{
			global::IO.Intercom.Android.Sdk.Metrics.MetricTracker __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			string commentId = JNIEnv.GetString (native_commentId, JniHandleOwnership.DoNotTransfer);
			// The strings are forwarded in the same order they arrived, so the argument order of
			// the Java and managed signatures must stay aligned.
			__this.DismissInAppCommentSnippet (conversationId, commentId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='dismissInAppCommentSnippet' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("dismissInAppCommentSnippet", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDismissInAppCommentSnippet_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual void DismissInAppCommentSnippet (string conversationId, string commentId)
		{
			// The descriptor lists two Strings and a void return.
			const string __id = "dismissInAppCommentSnippet.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_commentId = JNIEnv.NewString (commentId);
			try {
				// Slot 0 holds conversationId and slot 1 holds commentId, matching the Java
				// parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_commentId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both locally created string references are released whether or not the Java call
				// succeeded.
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_commentId);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for dismissInAppMessageSnippet, built once and then cached in its static
		/// field.
		/// </summary>
		static Delegate GetDismissInAppMessageSnippet_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_dismissInAppMessageSnippet_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_dismissInAppMessageSnippet_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DismissInAppMessageSnippet_Ljava_lang_String_Ljava_lang_String_);
			return cb_dismissInAppMessageSnippet_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Same shape as the comment-snippet callback, except that the second string is a message
		/// id.
		/// </summary>
		static void n_DismissInAppMessageSnippet_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_messageId)
		{
			global::IO.Intercom.Android.Sdk.Metrics.MetricTracker __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			string messageId = JNIEnv.GetString (native_messageId, JniHandleOwnership.DoNotTransfer);
			__this.DismissInAppMessageSnippet (conversationId, messageId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='dismissInAppMessageSnippet' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("dismissInAppMessageSnippet", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDismissInAppMessageSnippet_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual void DismissInAppMessageSnippet (string conversationId, string messageId)
		{
			// The descriptor is identical in shape to dismissInAppCommentSnippet; only the method
			// name tells the two apart in the lookup key.
			const string __id = "dismissInAppMessageSnippet.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_messageId = JNIEnv.NewString (messageId);
			try {
				// Two slots hold conversationId and messageId, in that order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_messageId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the two local string references created above.
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_messageId);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for dismissedCarousel, which has one more int parameter than
		/// completedCarousel.
		/// </summary>
		static Delegate GetDismissedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIIHandler ()
		{
			if (cb_dismissedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_III == null)
				cb_dismissedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLIII_V) n_DismissedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_III);
			return cb_dismissedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_III;
		}

		/// <summary>
		/// Receives three string handles followed by three ints: screensInMessage, screensShown and
		/// screensSeen.
		/// </summary>
		static void n_DismissedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_instanceId, IntPtr native_source, int screensInMessage, int screensShown, int screensSeen)
		{
			global::IO.Intercom.Android.Sdk.Metrics.MetricTracker __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string context = JNIEnv.GetString (native_context, JniHandleOwnership.DoNotTransfer);
			string instanceId = JNIEnv.GetString (native_instanceId, JniHandleOwnership.DoNotTransfer);
			string source = JNIEnv.GetString (native_source, JniHandleOwnership.DoNotTransfer);
			// Forwards all six values in arrival order to the virtual method.
			__this.DismissedCarousel (context, instanceId, source, screensInMessage, screensShown, screensSeen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='dismissedCarousel' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register ("dismissedCarousel", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;III)V", "GetDismissedCarousel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIIHandler")]
		public unsafe virtual void DismissedCarousel (string context, string instanceId, string source, int screensInMessage, int screensShown, int screensSeen)
		{
			// The descriptor lists three Strings, three ints (III) and a void return.
			const string __id = "dismissedCarousel.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;III)V";
			IntPtr native_context = JNIEnv.NewString (context);
			IntPtr native_instanceId = JNIEnv.NewString (instanceId);
			IntPtr native_source = JNIEnv.NewString (source);
			try {
				// Six slots: the three string handles in slots 0 to 2, then the ints in slots 3 to
				// 5. For example, screensInMessage 5, screensShown 3 and screensSeen 2 fill slots
				// 3, 4 and 5 with exactly those values.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_context);
				__args [1] = new JniArgumentValue (native_instanceId);
				__args [2] = new JniArgumentValue (native_source);
				__args [3] = new JniArgumentValue (screensInMessage);
				__args [4] = new JniArgumentValue (screensShown);
				__args [5] = new JniArgumentValue (screensSeen);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the three string references need deleting; the ints own nothing.
				JNIEnv.DeleteLocalRef (native_context);
				JNIEnv.DeleteLocalRef (native_instanceId);
				JNIEnv.DeleteLocalRef (native_source);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for dismissedCarouselFetching, a three-string callback with no numeric
		/// arguments.
		/// </summary>
		static Delegate GetDismissedCarouselFetching_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_dismissedCarouselFetching_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_dismissedCarouselFetching_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DismissedCarouselFetching_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_dismissedCarouselFetching_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives three string handles: context, request id and source.
		/// </summary>
		static void n_DismissedCarouselFetching_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_requestId, IntPtr native_source)
		{
			global::IO.Intercom.Android.Sdk.Metrics.MetricTracker __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string context = JNIEnv.GetString (native_context, JniHandleOwnership.DoNotTransfer);
			// The second argument here is a request id, not the instance id used by the other
			// carousel callbacks, so keep positions straight when editing.
			string requestId = JNIEnv.GetString (native_requestId, JniHandleOwnership.DoNotTransfer);
			string source = JNIEnv.GetString (native_source, JniHandleOwnership.DoNotTransfer);
			__this.DismissedCarouselFetching (context, requestId, source);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='dismissedCarouselFetching' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("dismissedCarouselFetching", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetDismissedCarouselFetching_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual void DismissedCarouselFetching (string context, string requestId, string source)
		{
			// The descriptor lists three Strings and a void return.
			const string __id = "dismissedCarouselFetching.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_context = JNIEnv.NewString (context);
			IntPtr native_requestId = JNIEnv.NewString (requestId);
			IntPtr native_source = JNIEnv.NewString (source);
			try {
				// Three slots, all holding string handles created above.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_context);
				__args [1] = new JniArgumentValue (native_requestId);
				__args [2] = new JniArgumentValue (native_source);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes each of the three local string references.
				JNIEnv.DeleteLocalRef (native_context);
				JNIEnv.DeleteLocalRef (native_requestId);
				JNIEnv.DeleteLocalRef (native_source);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for dismissedPushNotification, which takes a single string.
		/// </summary>
		static Delegate GetDismissedPushNotification_Ljava_lang_String_Handler ()
		{
			if (cb_dismissedPushNotification_Ljava_lang_String_ == null)
				cb_dismissedPushNotification_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DismissedPushNotification_Ljava_lang_String_);
			return cb_dismissedPushNotification_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives one string handle, the conversation id.
		/// </summary>
		static void n_DismissedPushNotification_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
		{
			global::IO.Intercom.Android.Sdk.Metrics.MetricTracker __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			// Forwards the single converted string to the virtual method.
			__this.DismissedPushNotification (conversationId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='dismissedPushNotification' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("dismissedPushNotification", "(Ljava/lang/String;)V", "GetDismissedPushNotification_Ljava_lang_String_Handler")]
		public unsafe virtual void DismissedPushNotification (string conversationId)
		{
			// The descriptor lists one String and a void return.
			const string __id = "dismissedPushNotification.(Ljava/lang/String;)V";
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				// A single slot still goes through a stack array, because the invoke call takes a
				// pointer to an argument array.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the one local reference created for conversationId.
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for dismissedPushOnlyNotification, cached in its static field after first
		/// use.
		/// </summary>
		static Delegate GetDismissedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_dismissedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_dismissedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DismissedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_);
			return cb_dismissedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives two string handles: the conversation id, then the instance id.
		/// </summary>
		static void n_DismissedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_instanceId)
		{
			global::IO.Intercom.Android.Sdk.Metrics.MetricTracker __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			string instanceId = JNIEnv.GetString (native_instanceId, JniHandleOwnership.DoNotTransfer);
			__this.DismissedPushOnlyNotification (conversationId, instanceId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='dismissedPushOnlyNotification' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("dismissedPushOnlyNotification", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDismissedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual void DismissedPushOnlyNotification (string conversationId, string instanceId)
		{
			// The descriptor lists two Strings and a void return.
			const string __id = "dismissedPushOnlyNotification.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_instanceId = JNIEnv.NewString (instanceId);
			try {
				// Slot 0 holds conversationId and slot 1 holds instanceId.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_instanceId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_instanceId);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for educateWebviewMetric, the only callback in this class that carries a
		/// map argument.
		/// </summary>
		static Delegate GetEducateWebviewMetric_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_String_Handler ()
		{
			if (cb_educateWebviewMetric_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_String_ == null)
				cb_educateWebviewMetric_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_EducateWebviewMetric_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_String_);
			return cb_educateWebviewMetric_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives five object handles in Java order: action, object, place, the metadata map and
		/// context.
		/// </summary>
		static void n_EducateWebviewMetric_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action, IntPtr native__object, IntPtr native_place, IntPtr native_eventMetaData, IntPtr native_context)
		{
			global::IO.Intercom.Android.Sdk.Metrics.MetricTracker __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer);
			// "@object" escapes the C# keyword so that the parameter can keep the Java name.
			string @object = JNIEnv.GetString (native__object, JniHandleOwnership.DoNotTransfer);
			string place = JNIEnv.GetString (native_place, JniHandleOwnership.DoNotTransfer);
			// The Java Map handle is turned into an IDictionary with string keys and Java object
			// values, and ownership of the handle stays with the caller.
			IDictionary<string, global::Java.Lang.Object> eventMetaData = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_eventMetaData, JniHandleOwnership.DoNotTransfer);
			string context = JNIEnv.GetString (native_context, JniHandleOwnership.DoNotTransfer);
			// All five converted values are passed in the original order, with the map in fourth
			// position.
			__this.EducateWebviewMetric (action, @object, place, eventMetaData, context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='educateWebviewMetric' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[5][@type='java.lang.String']]"
		[Register ("educateWebviewMetric", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;)V", "GetEducateWebviewMetric_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_String_Handler")]
		public unsafe virtual void EducateWebviewMetric (string action, string @object, string place, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> eventMetaData, string context)
		{
			// The descriptor lists three Strings, a java.util.Map, another String and a void
			// return; the map's generic types do not appear in the descriptor.
			const string __id = "educateWebviewMetric.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;)V";
			IntPtr native_action = JNIEnv.NewString (action);
			IntPtr native__object = JNIEnv.NewString (@object);
			IntPtr native_place = JNIEnv.NewString (place);
			// Produces a local JNI reference for a java.util.Map that stands for eventMetaData. It
			// is created in the same run as the string references and is deleted with them.
			IntPtr native_eventMetaData = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (eventMetaData);
			IntPtr native_context = JNIEnv.NewString (context);
			try {
				// Five slots, with the map handle in slot 3 between place and context.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_action);
				__args [1] = new JniArgumentValue (native__object);
				__args [2] = new JniArgumentValue (native_place);
				__args [3] = new JniArgumentValue (native_eventMetaData);
				__args [4] = new JniArgumentValue (native_context);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_action);
				JNIEnv.DeleteLocalRef (native__object);
				JNIEnv.DeleteLocalRef (native_place);
				// The map reference is released along with the four string references.
				JNIEnv.DeleteLocalRef (native_eventMetaData);
				JNIEnv.DeleteLocalRef (native_context);
				// Keeps eventMetaData reachable until after the Java call and its cleanup, so any
				// Java peer behind the dictionary cannot be collected while its handle is still in
				// use.
				GC.KeepAlive (eventMetaData);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for expandedInput, a single-string callback.
		/// </summary>
		static Delegate GetExpandedInput_Ljava_lang_String_Handler ()
		{
			if (cb_expandedInput_Ljava_lang_String_ == null)
				cb_expandedInput_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ExpandedInput_Ljava_lang_String_);
			return cb_expandedInput_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives the conversation id as one string handle.
		/// </summary>
		static void n_ExpandedInput_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
		{
			global::IO.Intercom.Android.Sdk.Metrics.MetricTracker __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			// Forwards the converted conversation id to the virtual method.
			__this.ExpandedInput (conversationId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='expandedInput' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("expandedInput", "(Ljava/lang/String;)V", "GetExpandedInput_Ljava_lang_String_Handler")]
		public unsafe virtual void ExpandedInput (string conversationId)
		{
			// The descriptor lists one String and a void return.
			const string __id = "expandedInput.(Ljava/lang/String;)V";
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				// One slot, holding the conversationId handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the single local reference.
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for failedCarousel: two strings followed by an int.
		/// </summary>
		static Delegate GetFailedCarousel_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_failedCarousel_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_failedCarousel_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_FailedCarousel_Ljava_lang_String_Ljava_lang_String_I);
			return cb_failedCarousel_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Receives the request id and source as handles, and errorCode as a plain int.
		/// </summary>
		static void n_FailedCarousel_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_requestId, IntPtr native_source, int errorCode)
		{
			global::IO.Intercom.Android.Sdk.Metrics.MetricTracker __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string requestId = JNIEnv.GetString (native_requestId, JniHandleOwnership.DoNotTransfer);
			string source = JNIEnv.GetString (native_source, JniHandleOwnership.DoNotTransfer);
			// Forwards the two strings and the int unchanged.
			__this.FailedCarousel (requestId, source, errorCode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='failedCarousel' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("failedCarousel", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetFailedCarousel_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public unsafe virtual void FailedCarousel (string requestId, string source, int errorCode)
		{
			// The descriptor lists two Strings, one int (I) and a void return.
			const string __id = "failedCarousel.(Ljava/lang/String;Ljava/lang/String;I)V";
			IntPtr native_requestId = JNIEnv.NewString (requestId);
			IntPtr native_source = JNIEnv.NewString (source);
			try {
				// Three slots. The int errorCode sits last by value; for example, an errorCode of
				// 404 is stored in slot 2 as 404.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_requestId);
				__args [1] = new JniArgumentValue (native_source);
				__args [2] = new JniArgumentValue (errorCode);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the two string references; errorCode needs no cleanup.
				JNIEnv.DeleteLocalRef (native_requestId);
				JNIEnv.DeleteLocalRef (native_source);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for failedHelpCenter: three strings followed by a boolean.
		/// </summary>
		static Delegate GetFailedHelpCenter_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_failedHelpCenter_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z == null)
				cb_failedHelpCenter_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLZ_V) n_FailedHelpCenter_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z);
			return cb_failedHelpCenter_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z;
		}

		/// <summary>
		/// The Java boolean arrives already as a managed bool, after the three string handles.
		/// </summary>
		static void n_FailedHelpCenter_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native__object, IntPtr native_place, IntPtr native_code, bool isFromSearchBrowse)
		{
			global::IO.Intercom.Android.Sdk.Metrics.MetricTracker __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string @object = JNIEnv.GetString (native__object, JniHandleOwnership.DoNotTransfer);
			string place = JNIEnv.GetString (native_place, JniHandleOwnership.DoNotTransfer);
			string code = JNIEnv.GetString (native_code, JniHandleOwnership.DoNotTransfer);
			// Passes object, place and code along with the search flag, in Java parameter order.
			__this.FailedHelpCenter (@object, place, code, isFromSearchBrowse);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.metrics']/class[@name='MetricTracker']/method[@name='failedHelpCenter' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean']]"
		[Register ("failedHelpCenter", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", "GetFailedHelpCenter_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZHandler")]
		public unsafe virtual void FailedHelpCenter (string @object, string place, string code, bool isFromSearchBrowse)
		{
			// The descriptor lists three Strings, a boolean (Z) and a void return.
			const string __id = "failedHelpCenter.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V";
			IntPtr native__object = JNIEnv.NewString (@object);
			IntPtr native_place = JNIEnv.NewString (place);
			IntPtr native_code = JNIEnv.NewString (code);
			try {
				// Four slots: the three string handles, then isFromSearchBrowse by value in slot
				// 3.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native__object);
				__args [1] = new JniArgumentValue (native_place);
				__args [2] = new JniArgumentValue (native_code);
				__args [3] = new JniArgumentValue (isFromSearchBrowse);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the three string references; the boolean slot owns nothing.
				JNIEnv.DeleteLocalRef (native__object);
				JNIEnv.DeleteLocalRef (native_place);
				JNIEnv.DeleteLocalRef (native_code);
			}
		}
	}
}
