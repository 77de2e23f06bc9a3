/*
 * Exposes a Java action object and its nested Java enum of action kinds to C#, and every member
 * forwards through JNI instead of keeping managed state. Each wrapper class holds one static
 * JniPeerMembers table, built from a JNI class name and a managed type. Every field read and
 * method call looks up its target in that table at runtime, using a "name.signature" key. No
 * public constructor exists, so outside code gets instances only when a Java reference is wrapped
 * by GetObject through the internal (IntPtr, JniHandleOwnership) constructor. On an Action,
 * InvokeType returns one of the Type constants and Value returns the payload as an untyped Java
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Actions {
	/// <summary>
	/// Register binds this wrapper to the existing Java class, and DoNotGenerateAcw=true stops the
	/// build from emitting a Java callable wrapper for it. JavaTypeParameters records the Java type
	/// parameter V. The C# class is not generic, so V surfaces only as Java.Lang.Object in Value.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/actions/Action", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"V"})]
	public sealed class Action : global::Java.Lang.Object {

		// JNI class handle for the Java Action class, taken from the shared member table; "new"
		// hides the inherited member of the same name. The handle belongs to the table's JniType,
		// so callers should use it without releasing it.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Gives the base Java.Lang.Object this class's member table, so JNI helpers in the base
		// act on the Action class rather than java/lang/Object. The attributes only hide the
		// member from the debugger and from default editor completion.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Reports the Java class this wrapper stands for, the same handle as class_ref, so the
		// base class and the runtime see the bound Java class.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		// Managed counterpart of ThresholdClass: the type given to _members, typeof(Action).
		// Action is sealed, so no subclass can report a different type here.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps a Java reference that already exists. The transfer value tells the base how to
		// treat javaReference: TransferLocalRef lets it take the local reference and release it,
		// and DoNotTransfer makes it take its own reference and leave the caller's alone.
		internal Action (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Built once during type initialization. Every property and method of Action resolves
		// through it, with keys written as the member name, a dot and the JNI signature, such as
		// "type.()Lio/intercom/android/sdk/actions/Action$Type;".
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/actions/Action", typeof (Action));

		// Wraps the Java enum nested in Action; "$" is how JNI writes a nested class name. Because
		// it derives from Java.Lang.Enum, the inherited Name() and Ordinal() calls work on each
		// constant as well.
		[global::Android.Runtime.Register ("io/intercom/android/sdk/actions/Action$Type", DoNotGenerateAcw=true)]
		public sealed class Type : global::Java.Lang.Enum {

			[global::Android.Runtime.Register ("ACTIVITY_PAUSED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ActivityPaused {
				// Reads the static field ACTIVITY_PAUSED, keyed by the field name plus its JNI
				// type descriptor. GetObjectValue yields a local reference, and GetObject with
				// TransferLocalRef wraps it and releases that local. Inside Type, _members means
				// the nested class's own table, which hides the outer Action field of the same
				// name. Nothing is cached, so each get does a fresh JNI field read.
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("ACTIVITY_PAUSED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("ACTIVITY_READY_FOR_VIEW_ATTACHMENT")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ActivityReadyForViewAttachment {
				// The C# name is the Java constant in PascalCase:
				// ACTIVITY_READY_FOR_VIEW_ATTACHMENT becomes ActivityReadyForViewAttachment. Only
				// the string key in the getter is used for the runtime lookup, and the Register
				// attribute beside it carries the Java name for the binding.
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("ACTIVITY_READY_FOR_VIEW_ATTACHMENT.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("ACTIVITY_STOPPED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ActivityStopped {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("ACTIVITY_STOPPED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("APP_ENTERED_BACKGROUND")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type AppEnteredBackground {
				// Every constant getter has the same shape, so adding one means copying a pair and
				// changing the field name in both the Register attribute and the key.
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("APP_ENTERED_BACKGROUND.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("APP_ENTERED_FOREGROUND")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type AppEnteredForeground {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("APP_ENTERED_FOREGROUND.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("BASE_RESPONSE_RECEIVED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type BaseResponseReceived {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("BASE_RESPONSE_RECEIVED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("BOT_INTRO_UPDATED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type BotIntroUpdated {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("BOT_INTRO_UPDATED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("CAROUSEL_DISMISSED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type CarouselDismissed {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("CAROUSEL_DISMISSED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("CAROUSEL_UPDATED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type CarouselUpdated {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("CAROUSEL_UPDATED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			/// <summary>
			/// A misspelled field name in a key still compiles. It fails only on the first read at
			/// runtime, when the field lookup throws, so the text before the dot must match the
			/// Java constant exactly.
			/// </summary>
			[global::Android.Runtime.Register ("COMPOSER_CLEARED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ComposerCleared {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("COMPOSER_CLEARED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("COMPOSER_INPUT_CHANGED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ComposerInputChanged {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("COMPOSER_INPUT_CHANGED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("COMPOSER_SEND_BUTTON_PRESSED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ComposerSendButtonPressed {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("COMPOSER_SEND_BUTTON_PRESSED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("COMPOSER_SUGGESTIONS_UPDATED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ComposerSuggestionsUpdated {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("COMPOSER_SUGGESTIONS_UPDATED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("COMPOSER_SUGGESTION_SELECTED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ComposerSuggestionSelected {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("COMPOSER_SUGGESTION_SELECTED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("COMPOSER_TYPED_IN")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ComposerTypedIn {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("COMPOSER_TYPED_IN.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			/// <summary>
			/// All keys share the descriptor suffix "Lio/intercom/android/sdk/actions/Action$Type;"
			/// because each constant's field has the enum itself as its type.
			/// </summary>
			[global::Android.Runtime.Register ("CONVERSATION_CLOSED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ConversationClosed {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("CONVERSATION_CLOSED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("CONVERSATION_MARKED_AS_DISMISSED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ConversationMarkedAsDismissed {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("CONVERSATION_MARKED_AS_DISMISSED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("CONVERSATION_MARKED_AS_READ")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ConversationMarkedAsRead {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("CONVERSATION_MARKED_AS_READ.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("CONVERSATION_OPENED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ConversationOpened {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("CONVERSATION_OPENED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("CONVERSATION_REPLY_SUCCESS")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ConversationReplySuccess {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("CONVERSATION_REPLY_SUCCESS.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("FETCH_CONVERSATION_SUCCESS")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type FetchConversationSuccess {
				// Reading a property inside a loop repeats the JNI read each time, so store the
				// result in a local if it is compared many times.
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("FETCH_CONVERSATION_SUCCESS.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("FETCH_HOME_CARDS_SUCCESS")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type FetchHomeCardsSuccess {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("FETCH_HOME_CARDS_SUCCESS.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("FETCH_INBOX_BEFORE_DATE_REQUEST")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type FetchInboxBeforeDateRequest {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("FETCH_INBOX_BEFORE_DATE_REQUEST.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("FETCH_INBOX_FAILED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type FetchInboxFailed {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("FETCH_INBOX_FAILED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("FETCH_INBOX_REQUEST")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type FetchInboxRequest {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("FETCH_INBOX_REQUEST.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("FETCH_INBOX_SUCCESS")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type FetchInboxSuccess {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("FETCH_INBOX_SUCCESS.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			/// <summary>
			/// To tell which kind an action is, compare what InvokeType returns with these
			/// properties, for example action.InvokeType().Equals(Action.Type.HardReset). Equals on
			/// Java.Lang.Object defers to Java equals, which for enum constants is identity.
			/// </summary>
			[global::Android.Runtime.Register ("HARD_RESET")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type HardReset {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("HARD_RESET.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("HOME_OPENED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type HomeOpened {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("HOME_OPENED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("INBOX_OPENED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type InboxOpened {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("INBOX_OPENED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("MESSENGER_CLOSED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type MessengerClosed {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("MESSENGER_CLOSED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("MESSENGER_OPENED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type MessengerOpened {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("MESSENGER_OPENED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("NEW_COMMENT_EVENT_RECEIVED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type NewCommentEventReceived {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("NEW_COMMENT_EVENT_RECEIVED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("NEW_CONVERSATION_SCREEN_OPENED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type NewConversationScreenOpened {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("NEW_CONVERSATION_SCREEN_OPENED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("NEW_CONVERSATION_SUCCESS")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type NewConversationSuccess {
				// The wrapper returned here is a new managed view of a Java constant, not a C#
				// enum value, so it cannot be used in a switch on constant cases.
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("NEW_CONVERSATION_SUCCESS.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("OPEN_PROGRAMMATIC_CAROUSEL")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type OpenProgrammaticCarousel {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("OPEN_PROGRAMMATIC_CAROUSEL.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("PROGRAMMATIC_CAROUSEL_ERROR")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ProgrammaticCarouselError {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("PROGRAMMATIC_CAROUSEL_ERROR.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("PROGRAMMATIC_CAROUSEL_LOADING")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ProgrammaticCarouselLoading {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("PROGRAMMATIC_CAROUSEL_LOADING.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("PROGRAMMATIC_CAROUSEL_SUCCESS")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type ProgrammaticCarouselSuccess {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("PROGRAMMATIC_CAROUSEL_SUCCESS.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("SESSION_STARTED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type SessionStarted {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("SESSION_STARTED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("SET_BOTTOM_PADDING")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type SetBottomPadding {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("SET_BOTTOM_PADDING.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("SET_IN_APP_NOTIFICATION_VISIBILITY")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type SetInAppNotificationVisibility {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("SET_IN_APP_NOTIFICATION_VISIBILITY.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("SET_LAUNCHER_VISIBILITY")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type SetLauncherVisibility {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("SET_LAUNCHER_VISIBILITY.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("SOFT_RESET")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type SoftReset {
				// Name() on this constant gives "SOFT_RESET", the Java spelling, not "SoftReset";
				// ValueOf expects that Java spelling back.
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("SOFT_RESET.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("TEAM_PRESENCE_UPDATED")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type TeamPresenceUpdated {
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("TEAM_PRESENCE_UPDATED.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("UNREAD_CONVERSATIONS_SUCCESS")]
			public static global::IO.Intercom.Android.Sdk.Actions.Action.Type UnreadConversationsSuccess {
				// The last constant bound here. Values() asks Java for the full list, so its
				// length comes from the Java enum, not from the 45 properties above.
				get { return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.StaticFields.GetObjectValue ("UNREAD_CONVERSATIONS_SUCCESS.Lio/intercom/android/sdk/actions/Action$Type;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <summary>
			/// JNI class handle of the enum class Action$Type itself, separate from the outer
			/// Action's class_ref.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base Java.Lang.Enum this enum's own member table, so base JNI helpers
			/// resolve against Action$Type.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when GetObject wraps a Java constant; transfer follows the same ownership rules
			/// as the Action constructor.
			/// </summary>
			internal Type (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Here typeof(Type) resolves to the nested enum class. This table serves every
			/// constant getter, ValueOf and Values.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/actions/Action$Type", typeof (Type));

			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action$Type;", "")]
			public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action.Type ValueOf (string name)
			{
				// Creates a Java string as a JNI local reference. The finally block below has to
				// release it, because nothing else in this method frees it.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					// One stack-allocated argument slot for the single String parameter, which is
					// why the method is marked unsafe. The slot is freed automatically when the
					// method returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Calls the static Java valueOf. ValueOf("HARD_RESET") returns the same Java
					// constant as HardReset. "hard_reset" or "HardReset" make Java throw
					// IllegalArgumentException, which reaches the caller as a managed exception.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/actions/Action$Type;", __args);
					// Wraps the returned local reference and lets the wrapper take ownership of
					// it.
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs even when valueOf throws, so a failed lookup does not leave the
					// string's local reference occupying the thread's JNI local reference table.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Lio/intercom/android/sdk/actions/Action$Type;", "")]
			public static unsafe global::IO.Intercom.Android.Sdk.Actions.Action.Type[] Values ()
			{
				// Calls the static Java values() with no arguments, hence null. GetArray copies
				// the Java array into a managed Type[] in Java declaration order, and
				// TransferLocalRef releases the array reference afterwards. Each call does a fresh
				// JNI call and builds a new managed array.
				return (global::IO.Intercom.Android.Sdk.Actions.Action.Type[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/intercom/android/sdk/actions/Action$Type;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Intercom.Android.Sdk.Actions.Action.Type));
			}
		}

		[global::Android.Runtime.Register ("type", "()Lio/intercom/android/sdk/actions/Action$Type;", "")]
		public unsafe global::IO.Intercom.Android.Sdk.Actions.Action.Type InvokeType ()
		{
			// Calls Java type() on this instance through a Java virtual call. The method is named
			// InvokeType because C# forbids a member with the same name as the nested class Type.
			// The result is wrapped with GetObject and can be compared with the Type properties.
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Actions.Action.Type> (_members.InstanceMethods.InvokeAbstractObjectMethod ("type.()Lio/intercom/android/sdk/actions/Action$Type;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("value", "()Ljava/lang/Object;", "")]
		public unsafe global::Java.Lang.Object Value ()
		{
			// Java erases V to Object, so the payload comes back as Java.Lang.Object, and the
			// caller converts it, for example with JavaCast<T>(). A null Java result produces a
			// null wrapper.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeAbstractObjectMethod ("value.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
