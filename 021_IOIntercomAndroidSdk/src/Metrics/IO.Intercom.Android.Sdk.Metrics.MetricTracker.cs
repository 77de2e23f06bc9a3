/*
 * Connects a Java metrics tracker object with managed code in both directions. Going from managed
 * code to Java, each public virtual method packs its arguments, if it has any, into a JNI argument
 * array. It converts strings, maps and launcher-type wrappers into Java references, invokes the
 * Java method named by its name-plus-signature key through _members, and then releases any local
 * references it created. Going from Java to managed code, each Register attribute names a static
 * Get…Handler. That handler builds a delegate to an n_ callback once and caches it in a static
 * field. When Java calls the method, the callback turns the raw handles back into managed objects
 * and calls the virtual method, so an override in a managed subclass receives the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Metrics {

	public partial class MetricTracker : global::Java.Lang.Object {

#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on FailedToPlayVideo names this connector, and the runtime calls
		/// it by that name to get the delegate it binds to the Java method. If this method is
		/// renamed without updating the attribute string, Java calls can no longer reach managed
		/// code.
		/// </summary>
		static Delegate? GetFailedToPlayVideo_Ljava_lang_String_Handler ()
		{
			// Builds the delegate only on the first request and keeps it in a static field, so
			// every later request returns the same instance. The static reference also keeps the
			// delegate reachable while native code may still call it.
			if (cb_failedToPlayVideo_Ljava_lang_String_ is null)
				cb_failedToPlayVideo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_FailedToPlayVideo_Ljava_lang_String_);
			return cb_failedToPlayVideo_Ljava_lang_String_;
		}

		/// <summary>
		/// Java reaches this entry point for failedToPlayVideo. jnienv is the JNI environment,
		/// native__this is the Java object and native_videoUrl is a string reference, and the
		/// caller owns every one of these handles.
		/// </summary>
		static void n_FailedToPlayVideo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_videoUrl)
		{
			// DoNotTransfer leaves the handle owned by the JNI caller, so this method must not
			// release it. The object returned is the managed peer whose virtual FailedToPlayVideo
			// runs next. The ! only silences nullable warnings and performs no check at run time.
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string's contents into a managed string; the JNI reference itself is
			// not released here.
			var videoUrl = JNIEnv.GetString (native_videoUrl, JniHandleOwnership.DoNotTransfer)!;
			// Because FailedToPlayVideo is virtual, a managed subclass that overrides it handles
			// calls that start in Java.
			__this.FailedToPlayVideo (videoUrl);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Video fails to play</para>
		/// </summary>
		/// <param name="videoUrl">The src of the video file</param>
		/// <java-name>
		/// failedToPlayVideo
		/// </java-name>
		[global::Android.Runtime.Register ("failedToPlayVideo", "(Ljava/lang/String;)V", "GetFailedToPlayVideo_Ljava_lang_String_Handler")]
		public virtual unsafe void FailedToPlayVideo (string? videoUrl)
		{
			// Creates a JNI local reference for the URL string. It is deleted in the finally
			// block, because local references are a limited resource and repeated calls would
			// otherwise pile them up.
			IntPtr native_videoUrl = JNIEnv.NewString (videoUrl);
			try {
				// Has exactly one slot because the signature "(Ljava/lang/String;)V" takes one
				// argument; the stackalloc buffer lives only until this method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_videoUrl);
				// The key is the Java method name, a dot and the JNI signature, which _members
				// uses to find the method. It has to agree with the name and signature in the
				// Register attribute, or the lookup targets a different or missing method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("failedToPlayVideo.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs whether the Java call returns normally or throws, so the reference made by
				// NewString is released on every path that enters the try.
				JNIEnv.DeleteLocalRef (native_videoUrl);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Register names this connector on LoadedVideo, so the runtime can bind the Java
		/// loadedVideo method to n_LoadedVideo_Ljava_lang_String_II.
		/// </summary>
		static Delegate? GetLoadedVideo_Ljava_lang_String_IIHandler ()
		{
			// Caches the delegate the same way as the other connectors. The marshal delegate type
			// here has to match the callback's five parameters: environment, object, string and
			// two ints.
			if (cb_loadedVideo_Ljava_lang_String_II is null)
				cb_loadedVideo_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_LoadedVideo_Ljava_lang_String_II);
			return cb_loadedVideo_Ljava_lang_String_II;
		}

		/// <summary>
		/// width and height arrive as plain ints and need no conversion; only the two handles are
		/// translated.
		/// </summary>
		static void n_LoadedVideo_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_videoUrl, int width, int height)
		{
			// Gets the managed peer for the Java object without taking ownership of its handle.
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var videoUrl = JNIEnv.GetString (native_videoUrl, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the arguments in Java's order (URL, width, height) to the overridable
			// managed method.
			__this.LoadedVideo (videoUrl, width, height);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Video loads successfully</para>
		/// </summary>
		/// <param name="videoUrl">The src of the video file</param>
		/// <param name="width">The width of the video</param>
		/// <param name="height">The height of the video</param>
		/// <java-name>
		/// loadedVideo
		/// </java-name>
		[global::Android.Runtime.Register ("loadedVideo", "(Ljava/lang/String;II)V", "GetLoadedVideo_Ljava_lang_String_IIHandler")]
		public virtual unsafe void LoadedVideo (string? videoUrl, int width, int height)
		{
			// Only the URL needs a local reference; the two ints are passed by value.
			IntPtr native_videoUrl = JNIEnv.NewString (videoUrl);
			try {
				// The signature "(Ljava/lang/String;II)V" fixes the count at three and the slot
				// order at string, int, int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_videoUrl);
				// For LoadedVideo("clip.mp4", 1280, 720), slot 0 holds the string reference, slot
				// 1 holds 1280 and slot 2 holds 720. Swapping slots 1 and 2 would still match the
				// signature's types but would silently exchange width and height.
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadedVideo.(Ljava/lang/String;II)V", this, __args);
			} finally {
				// Releases the single reference created above; the int slots hold plain values
				// with nothing to release.
				JNIEnv.DeleteLocalRef (native_videoUrl);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for messengerCardWebViewEvent, whose Java method takes three strings, a Map
		/// and a boolean.
		/// </summary>
		static Delegate? GetMessengerCardWebViewEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ZHandler ()
		{
			if (cb_messengerCardWebViewEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Z is null)
				cb_messengerCardWebViewEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLZ_V) n_MessengerCardWebViewEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Z);
			return cb_messengerCardWebViewEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Z;
		}

		/// <summary>
		/// Receives four reference handles and one bool. The parameter is named native__object
		/// because object is a C# keyword, and the callback passes all five values through
		/// unchanged in order.
		/// </summary>
		static void n_MessengerCardWebViewEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_action, IntPtr native__object, IntPtr native_place, IntPtr native_eventMetaData, bool isHomeScreen)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer)!;
			// The @ prefix lets a name based on the keyword object be used as an identifier.
			var @object_ = JNIEnv.GetString (native__object, JniHandleOwnership.DoNotTransfer)!;
			var place = JNIEnv.GetString (native_place, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java Map as a managed dictionary from string keys to Java objects.
			// DoNotTransfer means the wrapper does not take ownership of the caller's handle.
			var eventMetaData = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_eventMetaData, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual method with the three strings, the wrapped map and the bool, in
			// the same order as the Java signature.
			__this.MessengerCardWebViewEvent (action, @object_, place, eventMetaData, isHomeScreen);
		}
#pragma warning restore 0169

		/// <java-name>
		/// messengerCardWebViewEvent
		/// </java-name>
		[global::Android.Runtime.Register ("messengerCardWebViewEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Z)V", "GetMessengerCardWebViewEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ZHandler")]
		public virtual unsafe void MessengerCardWebViewEvent (string? action, string? @object, string? place, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? eventMetaData, bool isHomeScreen)
		{
			// Creates three string local references and one map reference before the try; the
			// finally block deletes all four.
			IntPtr native_action = JNIEnv.NewString (action);
			IntPtr native__object = JNIEnv.NewString (@object);
			IntPtr native_place = JNIEnv.NewString (place);
			// Builds a Java Map local reference from the managed dictionary. This handle also
			// comes back as a local reference, so it is deleted in the finally block just like the
			// strings.
			IntPtr native_eventMetaData = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (eventMetaData);
			try {
				// Needs five slots, one for each of the five parameters listed in the JNI
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_action);
				__args [1] = new JniArgumentValue (native__object);
				__args [2] = new JniArgumentValue (native_place);
				__args [3] = new JniArgumentValue (native_eventMetaData);
				// The Z entry at the end of the signature is this bool, passed directly with no
				// reference to manage.
				__args [4] = new JniArgumentValue (isHomeScreen);
				// The key string repeats the exact signature from the Register attribute; a change
				// to either one must be made to both.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("messengerCardWebViewEvent.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Z)V", this, __args);
			} finally {
				// Deletes each reference made before the try, including the map handle, so none of
				// them outlive the call.
				JNIEnv.DeleteLocalRef (native_action);
				JNIEnv.DeleteLocalRef (native__object);
				JNIEnv.DeleteLocalRef (native_place);
				JNIEnv.DeleteLocalRef (native_eventMetaData);
				// Keeps the managed dictionary reachable until the Java call has finished, so it
				// cannot be collected before the call returns.
				GC.KeepAlive (eventMetaData);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector that Register names for openConversationFromConversationList; it lazily
		/// creates and caches the callback delegate.
		/// </summary>
		static Delegate? GetOpenConversationFromConversationList_Ljava_lang_String_ZZLjava_lang_String_Handler ()
		{
			if (cb_openConversationFromConversationList_Ljava_lang_String_ZZLjava_lang_String_ is null)
				cb_openConversationFromConversationList_Ljava_lang_String_ZZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZZL_V) n_OpenConversationFromConversationList_Ljava_lang_String_ZZLjava_lang_String_);
			return cb_openConversationFromConversationList_Ljava_lang_String_ZZLjava_lang_String_;
		}

		/// <summary>
		/// The parameters come in the Java order string, bool, bool, string, so the two bools sit
		/// between the two string handles.
		/// </summary>
		static void n_OpenConversationFromConversationList_Ljava_lang_String_ZZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, bool withinOfficeHours, bool isTeamMateActive, IntPtr native_timeSinceLastActive)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			// Both string handles are converted before the dispatch, and neither is released here
			// because the caller owns them.
			var timeSinceLastActive = JNIEnv.GetString (native_timeSinceLastActive, JniHandleOwnership.DoNotTransfer)!;
			__this.OpenConversationFromConversationList (conversationId, withinOfficeHours, isTeamMateActive, timeSinceLastActive);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Carry out metrics tasks after the conversation list is opened</para>
		/// </summary>
		/// <param name="conversationId">the id of the conversation</param>
		/// <param name="withinOfficeHours">true if the conversation was opened within office hours</param>
		/// <param name="isTeamMateActive">true if a team mate is active at the time of opening the convo</param>
		/// <param name="timeSinceLastActive">the time since the last team mate was active</param>
		/// <java-name>
		/// openConversationFromConversationList
		/// </java-name>
		[global::Android.Runtime.Register ("openConversationFromConversationList", "(Ljava/lang/String;ZZLjava/lang/String;)V", "GetOpenConversationFromConversationList_Ljava_lang_String_ZZLjava_lang_String_Handler")]
		public virtual unsafe void OpenConversationFromConversationList (string? conversationId, bool withinOfficeHours, bool isTeamMateActive, string? timeSinceLastActive)
		{
			// Creates two local references, one for each string argument; the two bools need none.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_timeSinceLastActive = JNIEnv.NewString (timeSinceLastActive);
			try {
				// Four slots, which must follow "(Ljava/lang/String;ZZLjava/lang/String;)V" in
				// order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_conversationId);
				// For the call ("c1", true, false, "t"), slot 1 carries true as withinOfficeHours
				// and slot 2 carries false as isTeamMateActive. Swapping these two lines would
				// still type-check but would report each flag under the other's name.
				__args [1] = new JniArgumentValue (withinOfficeHours);
				__args [2] = new JniArgumentValue (isTeamMateActive);
				__args [3] = new JniArgumentValue (native_timeSinceLastActive);
				// Invokes the Java method on this object, using the method that _members looks up
				// by the name-and-signature key.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openConversationFromConversationList.(Ljava/lang/String;ZZLjava/lang/String;)V", this, __args);
			} finally {
				// Releases both string references whether or not the call threw.
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_timeSinceLastActive);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for openConversationsListFromConversation, which has a single string
		/// parameter.
		/// </summary>
		static Delegate? GetOpenConversationsListFromConversation_Ljava_lang_String_Handler ()
		{
			if (cb_openConversationsListFromConversation_Ljava_lang_String_ is null)
				cb_openConversationsListFromConversation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OpenConversationsListFromConversation_Ljava_lang_String_);
			return cb_openConversationsListFromConversation_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this with the conversation id as a string handle that it still owns.
		/// </summary>
		static void n_OpenConversationsListFromConversation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			// Sends the converted id to the overridable managed method.
			__this.OpenConversationsListFromConversation (conversationId);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Carry out metrics tasks after the conversation list is opened</para>
		/// </summary>
		/// <param name="conversationId">the id of the conversation</param>
		/// <java-name>
		/// openConversationsListFromConversation
		/// </java-name>
		[global::Android.Runtime.Register ("openConversationsListFromConversation", "(Ljava/lang/String;)V", "GetOpenConversationsListFromConversation_Ljava_lang_String_Handler")]
		public virtual unsafe void OpenConversationsListFromConversation (string? conversationId)
		{
			// The id becomes a local reference that is freed after the call.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The only slot matches the single string in the signature
				// "(Ljava/lang/String;)V".
				__args [0] = new JniArgumentValue (native_conversationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openConversationsListFromConversation.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes the one local reference this method created.
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for a Java method with no parameters, so its delegate's parameter list holds
		/// only the environment and the Java object.
		/// </summary>
		static Delegate? GetOpenConversationsListFromNewConversationHandler ()
		{
			if (cb_openConversationsListFromNewConversation is null)
				cb_openConversationsListFromNewConversation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OpenConversationsListFromNewConversation);
			return cb_openConversationsListFromNewConversation;
		}

		/// <summary>
		/// Has no arguments to convert, so it only looks up the managed peer and calls the
		/// override.
		/// </summary>
		static void n_OpenConversationsListFromNewConversation (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the peer without taking ownership and calls the virtual method in one
			// expression.
			global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OpenConversationsListFromNewConversation ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Carry out metrics tasks after the conversation list is opened</para>
		/// </summary>
		/// <java-name>
		/// openConversationsListFromNewConversation
		/// </java-name>
		[global::Android.Runtime.Register ("openConversationsListFromNewConversation", "()V", "GetOpenConversationsListFromNewConversationHandler")]
		public virtual unsafe void OpenConversationsListFromNewConversation ()
		{
			// Passes a null argument pointer because "()V" takes no arguments. No try/finally is
			// needed, since no local references are created.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("openConversationsListFromNewConversation.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for openedCarousel, whose Java method takes two strings and two ints.
		/// </summary>
		static Delegate? GetOpenedCarousel_Ljava_lang_String_Ljava_lang_String_IIHandler ()
		{
			if (cb_openedCarousel_Ljava_lang_String_Ljava_lang_String_II is null)
				cb_openedCarousel_Ljava_lang_String_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLII_V) n_OpenedCarousel_Ljava_lang_String_Ljava_lang_String_II);
			return cb_openedCarousel_Ljava_lang_String_Ljava_lang_String_II;
		}

		/// <summary>
		/// Translates only the two string handles; screensInMessage and screensShown arrive as
		/// ints.
		/// </summary>
		static void n_OpenedCarousel_Ljava_lang_String_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_instanceId, IntPtr native_source, int screensInMessage, int screensShown)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var instanceId = JNIEnv.GetString (native_instanceId, JniHandleOwnership.DoNotTransfer)!;
			var source = JNIEnv.GetString (native_source, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the arguments in signature order: instance id, source, then the two counts.
			__this.OpenedCarousel (instanceId, source, screensInMessage, screensShown);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Carousel is opened successfully</para>
		/// </summary>
		/// <param name="instanceId">Carousel instance ID</param>
		/// <param name="source">value <c>attachement_case</c></param>
		/// <param name="screensInMessage">Number of screens in the message</param>
		/// <param name="screensShown">Number of screens shown on the carousel before the conversation is closed</param>
		/// <java-name>
		/// openedCarousel
		/// </java-name>
		[global::Android.Runtime.Register ("openedCarousel", "(Ljava/lang/String;Ljava/lang/String;II)V", "GetOpenedCarousel_Ljava_lang_String_Ljava_lang_String_IIHandler")]
		public virtual unsafe void OpenedCarousel (string? instanceId, string? source, int screensInMessage, int screensShown)
		{
			// Creates two local references before the try, and the finally block deletes both.
			IntPtr native_instanceId = JNIEnv.NewString (instanceId);
			IntPtr native_source = JNIEnv.NewString (source);
			try {
				// Four slots for "(Ljava/lang/String;Ljava/lang/String;II)V". For
				// OpenedCarousel("i", "s", 5, 3), slots 2 and 3 hold 5 and 3 in that order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_instanceId);
				__args [1] = new JniArgumentValue (native_source);
				__args [2] = new JniArgumentValue (screensInMessage);
				// screensShown goes last. Exchanging it with screensInMessage would still match
				// the II types but would report the two counts the wrong way round.
				__args [3] = new JniArgumentValue (screensShown);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openedCarousel.(Ljava/lang/String;Ljava/lang/String;II)V", this, __args);
			} finally {
				// Frees both string references on every path out of the try.
				JNIEnv.DeleteLocalRef (native_instanceId);
				JNIEnv.DeleteLocalRef (native_source);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for openedConversationFromFull, which takes a conversation id and a comment id
		/// as strings.
		/// </summary>
		static Delegate? GetOpenedConversationFromFull_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_openedConversationFromFull_Ljava_lang_String_Ljava_lang_String_ is null)
				cb_openedConversationFromFull_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OpenedConversationFromFull_Ljava_lang_String_Ljava_lang_String_);
			return cb_openedConversationFromFull_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The two string handles arrive in the order conversation id, then comment id.
		/// </summary>
		static void n_OpenedConversationFromFull_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_commentId)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			var commentId = JNIEnv.GetString (native_commentId, JniHandleOwnership.DoNotTransfer)!;
			// Calls the managed override with both converted strings.
			__this.OpenedConversationFromFull (conversationId, commentId);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Conversation is opened from pill</para>
		/// </summary>
		/// <param name="conversationId">Conversation ID</param>
		/// <param name="commentId">Comment ID</param>
		/// <java-name>
		/// openedConversationFromFull
		/// </java-name>
		[global::Android.Runtime.Register ("openedConversationFromFull", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOpenedConversationFromFull_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void OpenedConversationFromFull (string? conversationId, string? commentId)
		{
			// Makes one local reference for each id; both are released in the finally block.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_commentId = JNIEnv.NewString (commentId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The slot order must match the parameter order, because both parameters are
				// strings and a swap would go unnoticed by the types.
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_commentId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openedConversationFromFull.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes both string references after the Java call, even if it threw.
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_commentId);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for openedConversationFromHomeScreen, which takes a single string.
		/// </summary>
		static Delegate? GetOpenedConversationFromHomeScreen_Ljava_lang_String_Handler ()
		{
			if (cb_openedConversationFromHomeScreen_Ljava_lang_String_ is null)
				cb_openedConversationFromHomeScreen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OpenedConversationFromHomeScreen_Ljava_lang_String_);
			return cb_openedConversationFromHomeScreen_Ljava_lang_String_;
		}

		/// <summary>
		/// Java supplies the conversation id handle, and the caller keeps ownership of it.
		/// </summary>
		static void n_OpenedConversationFromHomeScreen_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the virtual method, so a managed subclass sees calls made from Java.
			__this.OpenedConversationFromHomeScreen (conversationId);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Conversation is opened from home screen</para>
		/// </summary>
		/// <param name="conversationId">Conversation ID</param>
		/// <java-name>
		/// openedConversationFromHomeScreen
		/// </java-name>
		[global::Android.Runtime.Register ("openedConversationFromHomeScreen", "(Ljava/lang/String;)V", "GetOpenedConversationFromHomeScreen_Ljava_lang_String_Handler")]
		public virtual unsafe void OpenedConversationFromHomeScreen (string? conversationId)
		{
			// One local reference for the id, freed in the finally block.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				// The key joins the Java method name and its signature, exactly as in the Register
				// attribute.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openedConversationFromHomeScreen.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for openedConversationFromSnippet, which takes two strings like
		/// openedConversationFromFull.
		/// </summary>
		static Delegate? GetOpenedConversationFromSnippet_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_openedConversationFromSnippet_Ljava_lang_String_Ljava_lang_String_ is null)
				cb_openedConversationFromSnippet_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OpenedConversationFromSnippet_Ljava_lang_String_Ljava_lang_String_);
			return cb_openedConversationFromSnippet_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives the conversation id and comment id handles, in that order.
		/// </summary>
		static void n_OpenedConversationFromSnippet_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_commentId)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			var commentId = JNIEnv.GetString (native_commentId, JniHandleOwnership.DoNotTransfer)!;
			// Forwards both strings in signature order to the overridable method.
			__this.OpenedConversationFromSnippet (conversationId, commentId);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Conversation is opened from snippet</para>
		/// </summary>
		/// <param name="conversationId">Conversation ID</param>
		/// <param name="commentId">Comment ID</param>
		/// <java-name>
		/// openedConversationFromSnippet
		/// </java-name>
		[global::Android.Runtime.Register ("openedConversationFromSnippet", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOpenedConversationFromSnippet_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void OpenedConversationFromSnippet (string? conversationId, string? commentId)
		{
			// Creates two local references; the finally block releases both.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			IntPtr native_commentId = JNIEnv.NewString (commentId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_conversationId);
				__args [1] = new JniArgumentValue (native_commentId);
				// Calls through _members with the two-string signature key for
				// openedConversationFromSnippet.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openedConversationFromSnippet.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				JNIEnv.DeleteLocalRef (native_commentId);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for openedHomeScreen. Its parameter is a Java object of the nested
		/// LauncherType class, which is why the JNI name contains a $.
		/// </summary>
		static Delegate? GetOpenedHomeScreen_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_Handler ()
		{
			if (cb_openedHomeScreen_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_ is null)
				cb_openedHomeScreen_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OpenedHomeScreen_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_);
			return cb_openedHomeScreen_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_;
		}

		static void n_OpenedHomeScreen_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_launcherType)
		{
			// Wraps the launcher-type handle in its managed binding type, again without taking
			// ownership, and passes it to the virtual OpenedHomeScreen.
			global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OpenedHomeScreen (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Overlay.LauncherOpenBehaviour.LauncherType> (native_launcherType, JniHandleOwnership.DoNotTransfer)!);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Home screen is opened successfully</para>
		/// </summary>
		/// <param name="launcherType">Type of the launcher used eg. <c>TAB</c>, <c>WHOLE</c>.</param>
		/// <java-name>
		/// openedHomeScreen
		/// </java-name>
		[global::Android.Runtime.Register ("openedHomeScreen", "(Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType;)V", "GetOpenedHomeScreen_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_Handler")]
		public virtual unsafe void OpenedHomeScreen (global::IO.Intercom.Android.Sdk.Overlay.LauncherOpenBehaviour.LauncherType? launcherType)
		{
			// No local reference is created here, because launcherType already holds its own Java
			// handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null launcherType becomes IntPtr.Zero, which Java sees as null. Otherwise the
				// wrapper's existing handle is passed, and the wrapper keeps ownership of it, so
				// nothing is deleted afterwards.
				__args [0] = new JniArgumentValue ((launcherType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) launcherType).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openedHomeScreen.(Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType;)V", this, __args);
			} finally {
				// Keeps the wrapper reachable until the Java call returns, so it is not collected
				// after its Handle has been read but before Java has finished using it.
				GC.KeepAlive (launcherType);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for openedMessengerConversation, whose Java method takes a string and a
		/// LauncherType.
		/// </summary>
		static Delegate? GetOpenedMessengerConversation_Ljava_lang_String_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_Handler ()
		{
			if (cb_openedMessengerConversation_Ljava_lang_String_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_ is null)
				cb_openedMessengerConversation_Ljava_lang_String_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OpenedMessengerConversation_Ljava_lang_String_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_);
			return cb_openedMessengerConversation_Ljava_lang_String_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_;
		}

		/// <summary>
		/// One string handle and one object handle arrive, and this callback releases neither.
		/// </summary>
		static void n_OpenedMessengerConversation_Ljava_lang_String_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId, IntPtr native_launcherType)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			// Converts the id to a managed string and wraps the launcher handle in its binding
			// type before calling the override.
			__this.OpenedMessengerConversation (conversationId, global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Overlay.LauncherOpenBehaviour.LauncherType> (native_launcherType, JniHandleOwnership.DoNotTransfer)!);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Messenger is opened from the anywhere using <c><see cref="M:io.intercom.android.sdk.Intercom.presentMessenger(io.intercom.android.sdk.Intercom)" /></c>, <c><see cref="M:io.intercom.android.sdk.Intercom.showMessenger(io.intercom.android.sdk.Intercom)" /></c> or <c><see cref="!:Intercom.Client().present()" /></c></para>
		/// </summary>
		/// <param name="conversationId">Conversation ID</param>
		/// <param name="launcherType">Launcher type eg. <c>TAB</c>. Account is preceded with <c>AMV2</c> for the MVP users.</param>
		/// <java-name>
		/// openedMessengerConversation
		/// </java-name>
		[global::Android.Runtime.Register ("openedMessengerConversation", "(Ljava/lang/String;Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType;)V", "GetOpenedMessengerConversation_Ljava_lang_String_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_Handler")]
		public virtual unsafe void OpenedMessengerConversation (string? conversationId, global::IO.Intercom.Android.Sdk.Overlay.LauncherOpenBehaviour.LauncherType? launcherType)
		{
			// Only the string needs a new local reference; the launcher type uses its wrapper's
			// own handle.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_conversationId);
				// Passes IntPtr.Zero when launcherType is null, and the wrapper's handle
				// otherwise.
				__args [1] = new JniArgumentValue ((launcherType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) launcherType).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openedMessengerConversation.(Ljava/lang/String;Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				// Deletes the string reference it created, and only keeps the launcher wrapper
				// alive, because that handle belongs to the wrapper.
				GC.KeepAlive (launcherType);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for openedMessengerConversationList, whose single parameter is a LauncherType
		/// object.
		/// </summary>
		static Delegate? GetOpenedMessengerConversationList_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_Handler ()
		{
			if (cb_openedMessengerConversationList_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_ is null)
				cb_openedMessengerConversationList_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OpenedMessengerConversationList_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_);
			return cb_openedMessengerConversationList_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_;
		}

		/// <summary>
		/// Java passes the launcher-type handle, which is still owned by the caller.
		/// </summary>
		static void n_OpenedMessengerConversationList_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_launcherType)
		{
			// Looks up the peer and wraps the launcher handle without transferring ownership, then
			// calls the virtual method.
			global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Metrics.MetricTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OpenedMessengerConversationList (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Overlay.LauncherOpenBehaviour.LauncherType> (native_launcherType, JniHandleOwnership.DoNotTransfer)!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Messenger conversation list is opened
		/// </summary>
		/// <param name="launcherType">Type of the launcher used eg. <c>TAB</c>, <c>WHOLE</c>.</param>
		/// <java-name>
		/// openedMessengerConversationList
		/// </java-name>
		[global::Android.Runtime.Register ("openedMessengerConversationList", "(Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType;)V", "GetOpenedMessengerConversationList_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_Handler")]
		public virtual unsafe void OpenedMessengerConversationList (global::IO.Intercom.Android.Sdk.Overlay.LauncherOpenBehaviour.LauncherType? launcherType)
		{
			// No references are created before the try, so the finally block only needs the
			// KeepAlive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The null check maps a missing launcher type to a Java null rather than reading
				// Handle from a null reference.
				__args [0] = new JniArgumentValue ((launcherType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) launcherType).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openedMessengerConversationList.(Lio/intercom/android/sdk/overlay/LauncherOpenBehaviour$LauncherType;)V", this, __args);
			} finally {
				// Holds the wrapper until after the call, so its handle stays valid while Java
				// uses it.
				GC.KeepAlive (launcherType);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for openedMessengerNewConversation, whose callback takes one reference handle.
		/// </summary>
		static Delegate? GetOpenedMessengerNewConversation_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_Handler ()
		{
			// Creates the delegate to
			// n_OpenedMessengerNewConversation_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_
			// only when the static field is still null.
			if (cb_openedMessengerNewConversation_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_ is null)
				cb_openedMessengerNewConversation_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OpenedMessengerNewConversation_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_);
			// Returns the cached delegate, so repeated lookups by the runtime return the same
			// instance.
			return cb_openedMessengerNewConversation_Lio_intercom_android_sdk_overlay_LauncherOpenBehaviour_LauncherType_;
		}
#pragma warning restore 0169
	}
}
