/*
 * Connects a set of Java event-reporting methods on MetricTracker to C#, with three members for
 * each Java method. A call from C# goes through the public virtual method. It turns each string
 * argument into a JNI local reference, packs every argument into a stack-allocated array in Java
 * signature order, invokes the Java method by name and signature through _members, and releases
 * the references in a finally block. A call from Java into a C# override takes the other path: the
 * runtime gets a delegate from the handler getter named in the Register attribute, and that
 * delegate runs the static n_ callback, which rebuilds the managed object and strings and calls
 * the virtual method. Each getter caches its delegate in a static cb_ field, so later requests
 * reuse it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Metrics
{
	public partial class MetricTracker
	{
		/// <summary>
		/// Supplies the delegate that the runtime registers for receivedPushOnlyNotification. The
		/// marshal type name spells out the callback's shape: PP is the JNI environment and the
		/// Java this pointer, each L is one object reference, and V is a void return. So
		/// _JniMarshal_PPLL_V matches the four IntPtr parameters of the callback below.
		/// </summary>
		static Delegate GetReceivedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// The delegate is built only on the first request and then kept in the static field;
			// JNINativeWrapper.CreateDelegate wraps the callback in the runtime's exception
			// handling for calls that arrive from Java.
			if (cb_receivedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_receivedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_ReceivedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_));
			return cb_receivedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java reaches this entry point through the registered delegate. The handles are local
		/// references owned by the JNI call, so every conversion uses DoNotTransfer and nothing
		/// here deletes them.
		/// </summary>
		static void n_ReceivedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_instanceId)
		{
			// Finds or creates the managed peer of the Java object, so the call below dispatches
			// to its C# override, if there is one.
			var __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a new .NET string, which no longer depends on the handle
			// once this line has run.
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			var instanceId = JNIEnv.GetString (native_instanceId, JniHandleOwnership.DoNotTransfer);
			__this.ReceivedPushOnlyNotification (conversationId, instanceId);
		}

		/// <summary>
		/// Register ties this method to its Java name, its JNI signature (two String parameters,
		/// void return) and the handler getter above. All three must stay consistent, and the same
		/// signature text is used again in the invoke key below.
		/// </summary>
		[Register ("receivedPushOnlyNotification", "(Ljava/lang/String;Ljava/lang/String;)V", "GetReceivedPushOnlyNotification_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ReceivedPushOnlyNotification (string? conversationId, string? instanceId)
		{
			// Each string becomes a new JNI local reference that this method owns; a null string
			// reaches Java as a null reference.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_instanceId = JNIEnv.NewString (instanceId);
			// The try block starts once both references exist, so the finally block releases both
			// handles whether the Java call returns or throws.
			try {
				// The argument array lives on the stack and goes away when the method returns, so
				// nothing is allocated on the GC heap. Its length and order must match the JNI
				// signature: conversationId at 0 and instanceId at 1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_instanceId);
				// Invokes the Java method named by the name-plus-signature key on this object's
				// Java instance.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("receivedPushOnlyNotification.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases the local references even if the Java call throws; otherwise repeated
				// calls from a long-lived thread would keep adding entries to the limited JNI
				// local reference table.
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_instanceId);
			}
		}

		/// <summary>
		/// Same lazy, cached pattern for receivedQuickReply; _JniMarshal_PPLLL_V has a third L for
		/// the third String parameter.
		/// </summary>
		static Delegate GetReceivedQuickReply_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_receivedQuickReply_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_receivedQuickReply_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_ReceivedQuickReply_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_));
			return cb_receivedQuickReply_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the three string handles in parameter order: quickReplyId, conversationId,
		/// partId. All three are strings, so swapping two would mislabel the values without any
		/// error.
		/// </summary>
		static void n_ReceivedQuickReply_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_quickReplyId, IntPtr native_conversationId, IntPtr native_partId)
		{
			var __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var quickReplyId = JNIEnv.GetString (native_quickReplyId, JniHandleOwnership.DoNotTransfer);
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			var partId = JNIEnv.GetString (native_partId, JniHandleOwnership.DoNotTransfer);
			__this.ReceivedQuickReply (quickReplyId, conversationId, partId);
		}

		/// <summary>
		/// The three String parameters in the signature map to __args indices 0, 1 and 2 in that
		/// order, and the finally block releases each of the three local references created below.
		/// </summary>
		[Register ("receivedQuickReply", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetReceivedQuickReply_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ReceivedQuickReply (string? quickReplyId, string? conversationId, string? partId)
		{
			IntPtr native_quickReplyId = JNIEnv.NewString (quickReplyId);
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_partId = JNIEnv.NewString (partId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_quickReplyId);
				__args [1] = new JniArgumentValue (native_conversationId);
				__args [2] = new JniArgumentValue (native_partId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("receivedQuickReply.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_quickReplyId);
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_partId);
			}
		}

		/// <summary>
		/// Z in both the JNI signature and the marshal type name is a Java boolean, which arrives
		/// in the callback as a plain bool that needs no conversion or release. PPZZLL_V therefore
		/// means env, this, two booleans, two references and a void return.
		/// </summary>
		static Delegate GetReceivedReply_ZZLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_receivedReply_ZZLjava_lang_String_Ljava_lang_String_ == null)
				cb_receivedReply_ZZLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZZLL_V (n_ReceivedReply_ZZLjava_lang_String_Ljava_lang_String_));
			return cb_receivedReply_ZZLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Only the two string handles need converting; isAttachment and hasArticle pass straight
		/// through.
		/// </summary>
		static void n_ReceivedReply_ZZLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool isAttachment, bool hasArticle, IntPtr native_partId, IntPtr native_conversationId)
		{
			var __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var partId = JNIEnv.GetString (native_partId, JniHandleOwnership.DoNotTransfer);
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			__this.ReceivedReply (isAttachment, hasArticle, partId, conversationId);
		}

		/// <summary>
		/// The booleans go straight into the argument array, and only partId and conversationId
		/// become local references, so the finally block deletes exactly those two.
		/// </summary>
		[Register ("receivedReply", "(ZZLjava/lang/String;Ljava/lang/String;)V", "GetReceivedReply_ZZLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ReceivedReply (bool isAttachment, bool hasArticle, string? partId, string? conversationId)
		{
			IntPtr native_partId = JNIEnv.NewString (partId);
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				// For example, ReceivedReply(true, false, "p", "c") fills slots 0 to 3 with true,
				// false, the handle of "p" and the handle of "c", matching
				// (ZZLjava/lang/String;Ljava/lang/String;)V from left to right.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (isAttachment);
				__args [1] = new JniArgumentValue (hasArticle);
				__args [2] = new JniArgumentValue (native_partId);
				__args [3] = new JniArgumentValue (native_conversationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("receivedReply.(ZZLjava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_partId);
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		/// <summary>
		/// Uses the same PPZZLL_V marshal shape as receivedReply, but binds a separate Java method
		/// and caches its delegate in its own field.
		/// </summary>
		static Delegate GetReceivedReplyFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_receivedReplyFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_ == null)
				cb_receivedReplyFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZZLL_V (n_ReceivedReplyFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_));
			return cb_receivedReplyFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Here the two strings are conversationId and then commentId, the order the Java signature
		/// of this method gives them.
		/// </summary>
		static void n_ReceivedReplyFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool isAttachment, bool hasArticle, IntPtr native_conversationId, IntPtr native_commentId)
		{
			var __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			var commentId = JNIEnv.GetString (native_commentId, JniHandleOwnership.DoNotTransfer);
			__this.ReceivedReplyFromSnippetWhenClosed (isAttachment, hasArticle, conversationId, commentId);
		}

		/// <summary>
		/// Slots 0 and 1 hold the booleans and slots 2 and 3 the conversationId and commentId
		/// references; only those two references are deleted afterwards.
		/// </summary>
		[Register ("receivedReplyFromSnippetWhenClosed", "(ZZLjava/lang/String;Ljava/lang/String;)V", "GetReceivedReplyFromSnippetWhenClosed_ZZLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ReceivedReplyFromSnippetWhenClosed (bool isAttachment, bool hasArticle, string? conversationId, string? commentId)
		{
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_commentId = JNIEnv.NewString (commentId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (isAttachment);
				__args [1] = new JniArgumentValue (hasArticle);
				__args [2] = new JniArgumentValue (native_conversationId);
				__args [3] = new JniArgumentValue (native_commentId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("receivedReplyFromSnippetWhenClosed.(ZZLjava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_commentId);
			}
		}

		/// <summary>
		/// _JniMarshal_PPL_V is env, this and one reference, for the single String parameter.
		/// </summary>
		static Delegate GetRequestedHelpCenterData_Ljava_lang_String_Handler ()
		{
			if (cb_requestedHelpCenterData_Ljava_lang_String_ == null)
				cb_requestedHelpCenterData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_RequestedHelpCenterData_Ljava_lang_String_));
			return cb_requestedHelpCenterData_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the one place handle and dispatches to the managed method.
		/// </summary>
		static void n_RequestedHelpCenterData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_place)
		{
			var __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var place = JNIEnv.GetString (native_place, JniHandleOwnership.DoNotTransfer);
			__this.RequestedHelpCenterData (place);
		}

		/// <summary>
		/// With one string argument, one local reference is created and the same one is released in
		/// the finally block.
		/// </summary>
		[Register ("requestedHelpCenterData", "(Ljava/lang/String;)V", "GetRequestedHelpCenterData_Ljava_lang_String_Handler")]
		public virtual unsafe void RequestedHelpCenterData (string? place)
		{
			IntPtr native_place = JNIEnv.NewString (place);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_place);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("requestedHelpCenterData.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_place);
			}
		}

		/// <summary>
		/// The trailing Z in both names is the boolean that follows the three strings, which makes
		/// the delegate type PPLLLZ_V.
		/// </summary>
		static Delegate GetRequestedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_requestedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z == null)
				cb_requestedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLZ_V (n_RequestedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z));
			return cb_requestedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z;
		}

		/// <summary>
		/// isGranted arrives last, after the three string handles, and is used as it is.
		/// </summary>
		static void n_RequestedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_permissionType, IntPtr native_instanceId, IntPtr native_source, bool isGranted)
		{
			var __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var permissionType = JNIEnv.GetString (native_permissionType, JniHandleOwnership.DoNotTransfer);
			var instanceId = JNIEnv.GetString (native_instanceId, JniHandleOwnership.DoNotTransfer);
			var source = JNIEnv.GetString (native_source, JniHandleOwnership.DoNotTransfer);
			__this.RequestedPermission (permissionType, instanceId, source, isGranted);
		}

		/// <summary>
		/// Argument slots follow the signature exactly: the three string references at 0 to 2, then
		/// isGranted at 3. Only the three references are released.
		/// </summary>
		[Register ("requestedPermission", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", "GetRequestedPermission_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZHandler")]
		public virtual unsafe void RequestedPermission (string? permissionType, string? instanceId, string? source, bool isGranted)
		{
			IntPtr native_permissionType = JNIEnv.NewString (permissionType);
			IntPtr native_instanceId = JNIEnv.NewString (instanceId);
			IntPtr native_source = JNIEnv.NewString (source);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_permissionType);
				__args [1] = new JniArgumentValue (native_instanceId);
				__args [2] = new JniArgumentValue (native_source);
				__args [3] = new JniArgumentValue (isGranted);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("requestedPermission.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_permissionType);
				JNIEnv.DeleteLocalRef (native_instanceId);
				JNIEnv.DeleteLocalRef (native_source);
			}
		}

		/// <summary>
		/// Uses the two-reference PPLL_V shape that receivedPushOnlyNotification also uses.
		/// </summary>
		static Delegate GetRetriedCarouselFetching_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_retriedCarouselFetching_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_retriedCarouselFetching_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_RetriedCarouselFetching_Ljava_lang_String_Ljava_lang_String_));
			return cb_retriedCarouselFetching_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts requestId and source in signature order before calling the managed method.
		/// </summary>
		static void n_RetriedCarouselFetching_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_requestId, IntPtr native_source)
		{
			var __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var requestId = JNIEnv.GetString (native_requestId, JniHandleOwnership.DoNotTransfer);
			var source = JNIEnv.GetString (native_source, JniHandleOwnership.DoNotTransfer);
			__this.RetriedCarouselFetching (requestId, source);
		}

		/// <summary>
		/// Two string references are created and both are released in the finally block.
		/// </summary>
		[Register ("retriedCarouselFetching", "(Ljava/lang/String;Ljava/lang/String;)V", "GetRetriedCarouselFetching_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void RetriedCarouselFetching (string? requestId, string? source)
		{
			IntPtr native_requestId = JNIEnv.NewString (requestId);
			IntPtr native_source = JNIEnv.NewString (source);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_requestId);
				__args [1] = new JniArgumentValue (native_source);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("retriedCarouselFetching.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_requestId);
				JNIEnv.DeleteLocalRef (native_source);
			}
		}

		/// <summary>
		/// One String parameter, so the marshal type is PPL_V, as for requestedHelpCenterData.
		/// </summary>
		static Delegate GetSearchedGifInput_Ljava_lang_String_Handler ()
		{
			if (cb_searchedGifInput_Ljava_lang_String_ == null)
				cb_searchedGifInput_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SearchedGifInput_Ljava_lang_String_));
			return cb_searchedGifInput_Ljava_lang_String_;
		}

		/// <summary>
		/// The query handle is converted to a .NET string before the call to the managed method.
		/// </summary>
		static void n_SearchedGifInput_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_query)
		{
			var __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var query = JNIEnv.GetString (native_query, JniHandleOwnership.DoNotTransfer);
			__this.SearchedGifInput (query);
		}

		/// <summary>
		/// Passes the query as a single local reference and releases it after the Java call.
		/// </summary>
		[Register ("searchedGifInput", "(Ljava/lang/String;)V", "GetSearchedGifInput_Ljava_lang_String_Handler")]
		public virtual unsafe void SearchedGifInput (string? query)
		{
			IntPtr native_query = JNIEnv.NewString (query);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_query);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("searchedGifInput.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_query);
			}
		}

		/// <summary>
		/// The signature (Z)V has no reference parameters, so the marshal type is only PPZ_V.
		/// </summary>
		static Delegate GetSearchedNativeHelpCenter_ZHandler ()
		{
			if (cb_searchedNativeHelpCenter_Z == null)
				cb_searchedNativeHelpCenter_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SearchedNativeHelpCenter_Z));
			return cb_searchedNativeHelpCenter_Z;
		}

		/// <summary>
		/// Only the peer lookup is needed here, because the boolean is used as it is.
		/// </summary>
		static void n_SearchedNativeHelpCenter_Z (IntPtr jnienv, IntPtr native__this, bool isFromSearchBrowse)
		{
			var __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SearchedNativeHelpCenter (isFromSearchBrowse);
		}

		/// <summary>
		/// Creates no local references, so unlike the other methods it has no try/finally block.
		/// </summary>
		[Register ("searchedNativeHelpCenter", "(Z)V", "GetSearchedNativeHelpCenter_ZHandler")]
		public virtual unsafe void SearchedNativeHelpCenter (bool isFromSearchBrowse)
		{
			// A one-slot array holding only the boolean.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isFromSearchBrowse);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("searchedNativeHelpCenter.(Z)V", this, __args);
		}

		/// <summary>
		/// Ljava/lang/Boolean; is a boxed, nullable Java object, not a primitive, so it counts as
		/// an L in PPLLZ_V even though its value is a boolean.
		/// </summary>
		static Delegate GetSentArticleReaction_Ljava_lang_String_Ljava_lang_Boolean_ZHandler ()
		{
			if (cb_sentArticleReaction_Ljava_lang_String_Ljava_lang_Boolean_Z == null)
				cb_sentArticleReaction_Ljava_lang_String_Ljava_lang_Boolean_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLZ_V (n_SentArticleReaction_Ljava_lang_String_Ljava_lang_Boolean_Z));
			return cb_sentArticleReaction_Ljava_lang_String_Ljava_lang_Boolean_Z;
		}

		static void n_SentArticleReaction_Ljava_lang_String_Ljava_lang_Boolean_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_conversationShown, bool isFromSearchBrowse)
		{
			var __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = JNIEnv.GetString (native_context, JniHandleOwnership.DoNotTransfer);
			// The boxed Boolean handle is wrapped as a Java.Lang.Boolean peer rather than read as
			// a string; a null Java reference gives a null wrapper, so the override can tell an
			// unknown value apart from false.
			var conversationShown = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_conversationShown, JniHandleOwnership.DoNotTransfer);
			__this.SentArticleReaction (context, conversationShown, isFromSearchBrowse);
		}

		/// <summary>
		/// conversationShown can be null, true or false, which is why its type is
		/// Java.Lang.Boolean? rather than bool.
		/// </summary>
		[Register ("sentArticleReaction", "(Ljava/lang/String;Ljava/lang/Boolean;Z)V", "GetSentArticleReaction_Ljava_lang_String_Ljava_lang_Boolean_ZHandler")]
		public virtual unsafe void SentArticleReaction (string? context, global::Java.Lang.Boolean? conversationShown, bool isFromSearchBrowse)
		{
			IntPtr native_context = JNIEnv.NewString (context);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_context);
				// No new reference is made for the boxed value: its existing handle is passed, or
				// IntPtr.Zero for null, so the finally block does not delete it.
				__args [1] = new JniArgumentValue (conversationShown == null ? IntPtr.Zero : conversationShown.Handle);
				__args [2] = new JniArgumentValue (isFromSearchBrowse);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sentArticleReaction.(Ljava/lang/String;Ljava/lang/Boolean;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_context);
				// Keeps the Boolean wrapper reachable until the Java call has finished. Only its
				// raw handle is in the argument array, so without this the wrapper could be
				// collected, and its Java reference released, during the call.
				GC.KeepAlive (conversationShown);
			}
		}

		/// <summary>
		/// _JniMarshal_PPZZLLZZL_V follows the mixed order of sentInConversation: two booleans, two
		/// references, two booleans, then one reference.
		/// </summary>
		static Delegate GetSentInConversation_ZZLjava_lang_String_Ljava_lang_String_ZZLjava_lang_String_Handler ()
		{
			if (cb_sentInConversation_ZZLjava_lang_String_Ljava_lang_String_ZZLjava_lang_String_ == null)
				cb_sentInConversation_ZZLjava_lang_String_Ljava_lang_String_ZZLjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZZLLZZL_V (n_SentInConversation_ZZLjava_lang_String_Ljava_lang_String_ZZLjava_lang_String_));
			return cb_sentInConversation_ZZLjava_lang_String_Ljava_lang_String_ZZLjava_lang_String_;
		}

		/// <summary>
		/// timeSinceLastActive arrives as a String handle, like the identifiers, and is converted
		/// the same way.
		/// </summary>
		static void n_SentInConversation_ZZLjava_lang_String_Ljava_lang_String_ZZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool isAttachment, bool isGif, IntPtr native_partId, IntPtr native_conversationId, bool withinOfficeHours, bool isTeamMateActive, IntPtr native_timeSinceLastActive)
		{
			var __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var partId = JNIEnv.GetString (native_partId, JniHandleOwnership.DoNotTransfer);
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			var timeSinceLastActive = JNIEnv.GetString (native_timeSinceLastActive, JniHandleOwnership.DoNotTransfer);
			__this.SentInConversation (isAttachment, isGif, partId, conversationId, withinOfficeHours, isTeamMateActive, timeSinceLastActive);
		}

		/// <summary>
		/// Of the seven arguments, only partId, conversationId and timeSinceLastActive become local
		/// references, and these three are released in the finally block.
		/// </summary>
		[Register ("sentInConversation", "(ZZLjava/lang/String;Ljava/lang/String;ZZLjava/lang/String;)V", "GetSentInConversation_ZZLjava_lang_String_Ljava_lang_String_ZZLjava_lang_String_Handler")]
		public virtual unsafe void SentInConversation (bool isAttachment, bool isGif, string? partId, string? conversationId, bool withinOfficeHours, bool isTeamMateActive, string? timeSinceLastActive)
		{
			IntPtr native_partId = JNIEnv.NewString (partId);
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_timeSinceLastActive = JNIEnv.NewString (timeSinceLastActive);
			try {
				// Seven slots, indices 0 to 6: isAttachment, isGif, partId, conversationId,
				// withinOfficeHours, isTeamMateActive, timeSinceLastActive. Moving any entry would
				// make Java read a boolean where it expects a reference, or the reverse.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (isAttachment);
				__args [1] = new JniArgumentValue (isGif);
				__args [2] = new JniArgumentValue (native_partId);
				__args [3] = new JniArgumentValue (native_conversationId);
				__args [4] = new JniArgumentValue (withinOfficeHours);
				__args [5] = new JniArgumentValue (isTeamMateActive);
				__args [6] = new JniArgumentValue (native_timeSinceLastActive);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sentInConversation.(ZZLjava/lang/String;Ljava/lang/String;ZZLjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_partId);
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_timeSinceLastActive);
			}
		}

		/// <summary>
		/// Shorter than sentInConversation: PPZZLLZ_V ends with withinOfficeHours and has no
		/// isTeamMateActive or time argument.
		/// </summary>
		static Delegate GetSentInNewConversation_ZZLjava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_sentInNewConversation_ZZLjava_lang_String_Ljava_lang_String_Z == null)
				cb_sentInNewConversation_ZZLjava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZZLLZ_V (n_SentInNewConversation_ZZLjava_lang_String_Ljava_lang_String_Z));
			return cb_sentInNewConversation_ZZLjava_lang_String_Ljava_lang_String_Z;
		}

		static void n_SentInNewConversation_ZZLjava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, bool isAttachment, bool isGif, IntPtr native_partId, IntPtr native_conversationId, bool withinOfficeHours)
		{
			var __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var partId = JNIEnv.GetString (native_partId, JniHandleOwnership.DoNotTransfer);
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			__this.SentInNewConversation (isAttachment, isGif, partId, conversationId, withinOfficeHours);
		}

		/// <summary>
		/// Five slots: the two booleans, the two string references, then withinOfficeHours at index
		/// 4. Only the two references are released in the finally block.
		/// </summary>
		[Register ("sentInNewConversation", "(ZZLjava/lang/String;Ljava/lang/String;Z)V", "GetSentInNewConversation_ZZLjava_lang_String_Ljava_lang_String_ZHandler")]
		public virtual unsafe void SentInNewConversation (bool isAttachment, bool isGif, string? partId, string? conversationId, bool withinOfficeHours)
		{
			IntPtr native_partId = JNIEnv.NewString (partId);
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (isAttachment);
				__args [1] = new JniArgumentValue (isGif);
				__args [2] = new JniArgumentValue (native_partId);
				__args [3] = new JniArgumentValue (native_conversationId);
				__args [4] = new JniArgumentValue (withinOfficeHours);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sentInNewConversation.(ZZLjava/lang/String;Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_partId);
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		/// <summary>
		/// For sentInNewFollowupConversation the signature adds a String after withinOfficeHours,
		/// which gives PPZZLLZL_V.
		/// </summary>
		static Delegate GetSentInNewFollowupConversation_ZZLjava_lang_String_Ljava_lang_String_ZLjava_lang_String_Handler ()
		{
			if (cb_sentInNewFollowupConversation_ZZLjava_lang_String_Ljava_lang_String_ZLjava_lang_String_ == null)
				cb_sentInNewFollowupConversation_ZZLjava_lang_String_Ljava_lang_String_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZZLLZL_V (n_SentInNewFollowupConversation_ZZLjava_lang_String_Ljava_lang_String_ZLjava_lang_String_));
			return cb_sentInNewFollowupConversation_ZZLjava_lang_String_Ljava_lang_String_ZLjava_lang_String_;
		}

		/// <summary>
		/// closedConversationId comes last, after the boolean, and is converted like the other
		/// strings before the call to the managed method.
		/// </summary>
		static void n_SentInNewFollowupConversation_ZZLjava_lang_String_Ljava_lang_String_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool isAttachment, bool isGif, IntPtr native_partId, IntPtr native_conversationId, bool withinOfficeHours, IntPtr native_closedConversationId)
		{
			var __this = global::Java.Lang.Object.GetObject<MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var partId = JNIEnv.GetString (native_partId, JniHandleOwnership.DoNotTransfer);
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
			var closedConversationId = JNIEnv.GetString (native_closedConversationId, JniHandleOwnership.DoNotTransfer);
			__this.SentInNewFollowupConversation (isAttachment, isGif, partId, conversationId, withinOfficeHours, closedConversationId);
		}
	}
}
