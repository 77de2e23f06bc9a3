/*
 * Exposes static Java factory methods to C# through JNI, each returning a managed Action wrapper.
 * Every method follows the same path: it builds a key from the Java method name and JNI signature,
 * packs its arguments into a stack-allocated JniArgumentValue array, asks the shared _members
 * cache to invoke the Java static method, and wraps the returned local reference as an Action
 * peer. Reference-type arguments stay alive or are freed in a finally block, depending on their
 * kind. Object arguments are held with GC.KeepAlive until the call returns, and string arguments
 * become temporary Java strings that are deleted afterwards. The parameterless constructor creates
 * a new Java instance, and the protected constructor wraps one that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Actions {

	/// <summary>
	/// Binds this managed type to the named Java class. DoNotGenerateAcw=true means no Android
	/// callable wrapper Java class is emitted for it, so calls reach the existing Java class
	/// directly.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/actions/Actions", DoNotGenerateAcw=true)]
	public class Actions : global::Java.Lang.Object {

		/// <summary>
		/// One per-type cache shared by the constructor and every static method. It resolves the
		/// Java class once and looks up method IDs by the "name.signature" strings each method
		/// passes as __id. A wrong class path here would break every member at first use.
		/// </summary>
		static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/actions/Actions", typeof (Actions));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same cached peer type that
		/// ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hidden from the debugger and IntelliSense. The override hands the base Java.Lang.Object
		/// this class's cache, so base-class JNI lookups resolve against this Java class and not
		/// java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's own Java class handle to the base class, which uses it together
		/// with ThresholdType as the reference point for this binding level.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. It comes from the same cache, so the two always
		/// describe the same class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether the
		/// wrapper takes ownership of javaReference and whether that reference is local or global.
		/// The body is empty because the base class does all the binding.
		/// </summary>
		protected Actions (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps this constructor to the Java no-argument constructor "()V". Passing IntPtr.Zero to
		/// the base leaves the wrapper unbound until the Java object below is created.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Actions () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero Handle means a Java peer is already bound to this wrapper. Creating
			// another here would leave two Java objects for one managed instance, so the method
			// returns early.
			if (Handle != IntPtr.Zero)
				return;

			// Passes GetType() and not typeof(Actions), so a managed subclass is created as its
			// own registered Java type. The result is a local reference to the newly allocated
			// object.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// TransferLocalRef makes the wrapper take over the local reference and keep its own
			// longer-lived reference, so the caller must not delete __result afterwards.
			SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java "()V" constructor on the object now bound to this. It has to come
			// after SetHandle, because it works through this instance's handle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// The string pair gives the Java name and JNI signature: one android.app.Activity
		/// parameter and an Action result. The runtime matches on both, so they must match the Java
		/// method exactly.
		/// </summary>
		[global::Android.Runtime.Register ("activityPaused", "(Landroid/app/Activity;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ActivityPaused (global::Android.App.Activity activity)
		{
			// Lookup key for _members. It joins name and signature with a dot; a mismatch with the
			// Java side fails only when the method is first called, not at compile time.
			const string __id = "activityPaused.(Landroid/app/Activity;)Lio/intercom/android/sdk/actions/Action;";
			try {
				// One slot per Java parameter. stackalloc memory belongs to this call frame and is
				// freed on return, so nothing has to be pinned or released.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null activity is sent as a zero handle, which Java sees as null. Any null
				// check is left to the Java method.
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : activity.Handle);
				// Resolves the static method ID through the shared cache (cached after the first
				// lookup) and calls it. The Java result comes back as a local reference.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the local reference as an Action and takes ownership of it. A null Java
				// result has a zero handle and gives a null Action.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed Activity reachable until the JNI call has returned, even if it
				// throws. Otherwise it could be collected while Java still uses the handle taken
				// from it.
				global::System.GC.KeepAlive (activity);
			}
		}

		/// <summary>
		/// Same single-Activity pattern as ActivityPaused. Only the Java method name differs, so
		/// the key below must change together with the Register attribute.
		/// </summary>
		[global::Android.Runtime.Register ("activityReadyForViewAttachment", "(Landroid/app/Activity;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ActivityReadyForViewAttachment (global::Android.App.Activity activity)
		{
			const string __id = "activityReadyForViewAttachment.(Landroid/app/Activity;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is passed through as a Java null here too, with no managed-side check.
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : activity.Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (activity);
			}
		}

		/// <summary>
		/// Third Activity-taking factory. Its argument handling, ownership of the result and
		/// KeepAlive rule match ActivityPaused.
		/// </summary>
		[global::Android.Runtime.Register ("activityStopped", "(Landroid/app/Activity;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ActivityStopped (global::Android.App.Activity activity)
		{
			const string __id = "activityStopped.(Landroid/app/Activity;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : activity.Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (activity);
			}
		}

		/// <summary>
		/// The J in the signature is a 64-bit Java long, which matches the C# long exactly. Being a
		/// primitive, it needs no try/finally or KeepAlive.
		/// </summary>
		[global::Android.Runtime.Register ("appEnteredBackground", "(J)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action AppEnteredBackground (long timestamp)
		{
			const string __id = "appEnteredBackground.(J)Lio/intercom/android/sdk/actions/Action;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The value is copied into the slot, so the full 64-bit range reaches Java unchanged.
			// The units are defined by the Java side, not here.
			__args [0] = new JniArgumentValue (timestamp);
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Mirror of AppEnteredBackground with the same long-to-J marshalling. The two differ only
		/// in the Java method they call.
		/// </summary>
		[global::Android.Runtime.Register ("appEnteredForeground", "(J)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action AppEnteredForeground (long timestamp)
		{
			const string __id = "appEnteredForeground.(J)Lio/intercom/android/sdk/actions/Action;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (timestamp);
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The signature types the parameter as java.lang.Object, so the C# compiler accepts any
		/// Java peer here. Which concrete type the Java method needs is not checked before the
		/// call.
		/// </summary>
		[global::Android.Runtime.Register ("botIntroUpdated", "(Ljava/lang/Object;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action BotIntroUpdated (global::Java.Lang.Object botIntro)
		{
			const string __id = "botIntroUpdated.(Ljava/lang/Object;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// As with the Activity overloads, a null botIntro becomes a Java null, and
				// KeepAlive below holds the managed peer for the length of the call.
				__args [0] = new JniArgumentValue ((botIntro == null) ? IntPtr.Zero : botIntro.Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (botIntro);
			}
		}

		/// <summary>
		/// Java methods with signature "()" take no arguments. Their wrappers pass null in place of
		/// an argument array and do not stackalloc.
		/// </summary>
		[global::Android.Runtime.Register ("carouselDismissed", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action CarouselDismissed ()
		{
			const string __id = "carouselDismissed.()Lio/intercom/android/sdk/actions/Action;";
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// String parameters take a different path from object peers. The C# string has no Java
		/// handle, so a new Java string is created for the call.
		/// </summary>
		[global::Android.Runtime.Register ("composerCleared", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ComposerCleared (string conversationId)
		{
			const string __id = "composerCleared.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;";
			// Created before the try block, so the finally block only runs once a Java string has
			// actually been allocated. If NewString throws, there is nothing to delete.
			IntPtr native_conversationId = global::Android.Runtime.JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The slot holds the temporary Java string handle, not the managed string.
				__args [0] = new JniArgumentValue (native_conversationId);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string local reference. JNI local references are
				// limited per native frame, so leaking one per call adds up when this is called
				// repeatedly on one thread.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		/// <summary>
		/// Another argument-free factory. Like CarouselDismissed it allocates no argument slots.
		/// </summary>
		[global::Android.Runtime.Register ("composerInputChanged", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ComposerInputChanged ()
		{
			const string __id = "composerInputChanged.()Lio/intercom/android/sdk/actions/Action;";
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Argument-free. Each call goes through Java, so each may return a separate Action
		/// wrapper; nothing is cached on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("composerOpened", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ComposerOpened ()
		{
			const string __id = "composerOpened.()Lio/intercom/android/sdk/actions/Action;";
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Argument-free factory with the same null argument array and TransferLocalRef result
		/// handling as the others.
		/// </summary>
		[global::Android.Runtime.Register ("composerSendButtonPressed", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ComposerSendButtonPressed ()
		{
			const string __id = "composerSendButtonPressed.()Lio/intercom/android/sdk/actions/Action;";
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// uuid is handed to Java unchanged. No format or emptiness check is done before NewString
		/// copies it into a Java string.
		/// </summary>
		[global::Android.Runtime.Register ("composerSuggestionSelected", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ComposerSuggestionSelected (string uuid)
		{
			const string __id = "composerSuggestionSelected.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;";
			IntPtr native_uuid = global::Android.Runtime.JNIEnv.NewString (uuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_uuid);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released whether the call returned or threw, keeping the local reference count
				// balanced.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uuid);
			}
		}

		/// <summary>
		/// Same string pattern as ComposerCleared, with the same allocate-then-delete order around
		/// the call.
		/// </summary>
		[global::Android.Runtime.Register ("composerTypedIn", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ComposerTypedIn (string conversationId)
		{
			const string __id = "composerTypedIn.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;";
			IntPtr native_conversationId = global::Android.Runtime.JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		/// <summary>
		/// Argument-free. The key must keep the "()" signature even though no array is passed.
		/// </summary>
		[global::Android.Runtime.Register ("conversationClosed", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ConversationClosed ()
		{
			const string __id = "conversationClosed.()Lio/intercom/android/sdk/actions/Action;";
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// One of several conversationId factories. All of them marshal the id through a temporary
		/// Java string that is deleted in finally.
		/// </summary>
		[global::Android.Runtime.Register ("conversationMarkedAsRead", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ConversationMarkedAsRead (string conversationId)
		{
			const string __id = "conversationMarkedAsRead.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;";
			IntPtr native_conversationId = global::Android.Runtime.JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		/// <summary>
		/// Same conversationId marshalling. Only the Java method name in the key differs.
		/// </summary>
		[global::Android.Runtime.Register ("conversationOpened", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ConversationOpened (string conversationId)
		{
			const string __id = "conversationOpened.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;";
			IntPtr native_conversationId = global::Android.Runtime.JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		/// <summary>
		/// ReplyPart is itself a bound Java object, so its existing handle is passed directly and
		/// no new Java object is created.
		/// </summary>
		[global::Android.Runtime.Register ("conversationReplySuccess", "(Lio/intercom/android/sdk/state/ReplyPart;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ConversationReplySuccess (global::IO.Intercom.Android.Sdk.State.ReplyPart replyPart)
		{
			const string __id = "conversationReplySuccess.(Lio/intercom/android/sdk/state/ReplyPart;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((replyPart == null) ? IntPtr.Zero : replyPart.Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps replyPart reachable until Java has finished with its handle.
				global::System.GC.KeepAlive (replyPart);
			}
		}

		/// <summary>
		/// createdAt is marshalled as a 64-bit J value, like the timestamps of the app foreground
		/// and background factories.
		/// </summary>
		[global::Android.Runtime.Register ("fetchInboxBeforeDateRequest", "(J)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action FetchInboxBeforeDateRequest (long createdAt)
		{
			const string __id = "fetchInboxBeforeDateRequest.(J)Lio/intercom/android/sdk/actions/Action;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (createdAt);
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Argument-free factory, paired by name with FetchInboxRequest. Each is a separate Java
		/// call.
		/// </summary>
		[global::Android.Runtime.Register ("fetchInboxFailed", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action FetchInboxFailed ()
		{
			const string __id = "fetchInboxFailed.()Lio/intercom/android/sdk/actions/Action;";
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Argument-free. The result is owned by the returned wrapper, as with every method here.
		/// </summary>
		[global::Android.Runtime.Register ("fetchInboxRequest", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action FetchInboxRequest ()
		{
			const string __id = "fetchInboxRequest.()Lio/intercom/android/sdk/actions/Action;";
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Argument-free. What the returned Action triggers is decided by whatever consumes it, not
		/// by this call.
		/// </summary>
		[global::Android.Runtime.Register ("hardReset", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action HardReset ()
		{
			const string __id = "hardReset.()Lio/intercom/android/sdk/actions/Action;";
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Argument-free factory with the standard null-argument invocation.
		/// </summary>
		[global::Android.Runtime.Register ("homeOpened", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action HomeOpened ()
		{
			const string __id = "homeOpened.()Lio/intercom/android/sdk/actions/Action;";
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Argument-free factory. The key format "name.()returnType" matches the other
		/// argument-free methods.
		/// </summary>
		[global::Android.Runtime.Register ("inboxOpened", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action InboxOpened ()
		{
			const string __id = "inboxOpened.()Lio/intercom/android/sdk/actions/Action;";
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Argument-free. Shares the single _members cache with every other method, so its method
		/// ID is looked up once and then reused.
		/// </summary>
		[global::Android.Runtime.Register ("messengerClosed", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action MessengerClosed ()
		{
			const string __id = "messengerClosed.()Lio/intercom/android/sdk/actions/Action;";
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Argument-free counterpart of MessengerClosed.
		/// </summary>
		[global::Android.Runtime.Register ("messengerOpened", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action MessengerOpened ()
		{
			const string __id = "messengerOpened.()Lio/intercom/android/sdk/actions/Action;";
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// conversationId is marshalled like the other string factories. The temporary Java string
		/// does not outlive the call.
		/// </summary>
		[global::Android.Runtime.Register ("newCommentEventReceived", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action NewCommentEventReceived (string conversationId)
		{
			const string __id = "newCommentEventReceived.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;";
			IntPtr native_conversationId = global::Android.Runtime.JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

		/// <summary>
		/// carouselId goes through the same NewString and DeleteLocalRef pair as the conversation
		/// ids.
		/// </summary>
		[global::Android.Runtime.Register ("openProgrammaticCarousel", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action OpenProgrammaticCarousel (string carouselId)
		{
			const string __id = "openProgrammaticCarousel.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;";
			IntPtr native_carouselId = global::Android.Runtime.JNIEnv.NewString (carouselId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_carouselId);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_carouselId);
			}
		}

		/// <summary>
		/// Same carouselId marshalling as OpenProgrammaticCarousel. Only the Java method name
		/// differs.
		/// </summary>
		[global::Android.Runtime.Register ("programmaticCarouselLoading", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action ProgrammaticCarouselLoading (string carouselId)
		{
			const string __id = "programmaticCarouselLoading.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action;";
			IntPtr native_carouselId = global::Android.Runtime.JNIEnv.NewString (carouselId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_carouselId);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_carouselId);
			}
		}

		/// <summary>
		/// Argument-free factory with the same ownership rules for the returned Action.
		/// </summary>
		[global::Android.Runtime.Register ("sessionStarted", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action SessionStarted ()
		{
			const string __id = "sessionStarted.()Lio/intercom/android/sdk/actions/Action;";
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("setBottomPadding", "(I)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action SetBottomPadding (int bottomPadding)
		{
			const string __id = "setBottomPadding.(I)Lio/intercom/android/sdk/actions/Action;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (bottomPadding);
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// $ in the signature marks Visibility as a nested Java class. The argument is a bound Java
		/// object, so its handle is passed directly.
		/// </summary>
		[global::Android.Runtime.Register ("setInAppNotificationVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action SetInAppNotificationVisibility (global::IO.Intercom.Android.Sdk.Intercom.Visibility visibility)
		{
			const string __id = "setInAppNotificationVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null visibility is sent as a Java null, with no managed-side check.
				__args [0] = new JniArgumentValue ((visibility == null) ? IntPtr.Zero : visibility.Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the Visibility peer until the JNI call returns.
				global::System.GC.KeepAlive (visibility);
			}
		}

		/// <summary>
		/// Same Visibility marshalling as SetInAppNotificationVisibility, calling a different Java
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("setLauncherVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action SetLauncherVisibility (global::IO.Intercom.Android.Sdk.Intercom.Visibility visibility)
		{
			const string __id = "setLauncherVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)Lio/intercom/android/sdk/actions/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((visibility == null) ? IntPtr.Zero : visibility.Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (visibility);
			}
		}

		/// <summary>
		/// Final argument-free factory. It is marshalled exactly like HardReset, so any difference
		/// between the two lies in the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("softReset", "()Lio/intercom/android/sdk/actions/Action;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action SoftReset ()
		{
			const string __id = "softReset.()Lio/intercom/android/sdk/actions/Action;";
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
	}
}
