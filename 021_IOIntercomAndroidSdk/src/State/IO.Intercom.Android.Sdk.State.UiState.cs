/*
 * Binds the Java abstract class io.intercom.android.sdk.state.UiState and its nested enum Screen.
 * When Java calls conversationId or screen on an object implemented by a managed subclass, lazily
 * cached connector delegates route the call to the n_ callbacks, which return a Java string or a
 * local reference to a Screen. Create calls the Java static factory with a Screen and a
 * conversation id. The nested Screen class exposes the enum's constants, valueOf and values
 * through its own peer-member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.State {
	/// <summary>
	/// Maps this managed type to the existing Java class; no callable wrapper is generated for it.
	/// </summary>
	[Register ("io/intercom/android/sdk/state/UiState", DoNotGenerateAcw=true)]
	public abstract class UiState : Java.Lang.Object {

		/// <summary>
		/// Cached connector delegates; cb_screen serves the Java method screen, which is bound in
		/// C# as InvokeScreen.
		/// </summary>
		static Delegate? cb_conversationId;
		static Delegate? cb_screen;

		/// <summary>
		/// Peer-member table for the UiState class; the nested Screen class keeps a separate table
		/// for UiState$Screen.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/UiState", typeof (UiState));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		protected UiState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='UiState']/constructor[@name='UiState' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UiState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this object was attached to a Java instance before the
			// constructor body ran, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			try {
				// Passing GetType() lets a managed subclass get a Java instance of its own
				// registered type; the handle is set before FinishCreateInstance, which is passed
				// this.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		static Delegate GetConversationIdHandler ()
		{
			if (cb_conversationId == null)
				cb_conversationId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ConversationId);
			return cb_conversationId;
		}

		static IntPtr n_ConversationId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.UiState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.UiState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.NewString turns the override's managed string into a new Java string local
			// reference, which becomes the Java return value.
			return JNIEnv.NewString (__this.ConversationId ());
		}

		/// <summary>
		/// The Java method screen is bound as InvokeScreen because C# does not allow a member to
		/// share its name with the nested type Screen; this connector is named to match, but it
		/// still registers the Java method screen.
		/// </summary>
		static Delegate GetInvokeScreenHandler ()
		{
			if (cb_screen == null)
				cb_screen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InvokeScreen);
			return cb_screen;
		}

		static IntPtr n_InvokeScreen (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.UiState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.UiState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The returned Screen wrapper's Java object is passed back as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.InvokeScreen ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='UiState']/method[@name='conversationId' and count(parameter)=0]"
		[Register ("conversationId", "()Ljava/lang/String;", "GetConversationIdHandler")]
		public abstract string ConversationId ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='UiState']/method[@name='create' and count(parameter)=2 and parameter[1][@type='io.intercom.android.sdk.state.UiState.Screen'] and parameter[2][@type='java.lang.String']]"
		[Register ("create", "(Lio/intercom/android/sdk/state/UiState$Screen;Ljava/lang/String;)Lio/intercom/android/sdk/state/UiState;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.State.UiState Create (global::IO.Intercom.Android.Sdk.State.UiState.Screen? screen, string? conversationId)
		{
			// The Java string for conversationId is created first and deleted in finally, so the
			// local reference is released whether or not the Java call throws.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null screen is passed to Java as a null reference (IntPtr.Zero); otherwise the
				// wrapper's Handle goes in directly.
				__args [0] = new JniArgumentValue (screen == null ? IntPtr.Zero : ((global::Java.Lang.Object) screen).Handle);
				__args [1] = new JniArgumentValue (native_conversationId);
				// The key is the method name followed by its full JNI signature; StaticMethods
				// calls it on the UiState class, with no instance.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Lio/intercom/android/sdk/state/UiState$Screen;Ljava/lang/String;)Lio/intercom/android/sdk/state/UiState;", __args);
				// TransferLocalRef gives the returned wrapper ownership of the result's local
				// reference; the ! fits the non-nullable return type without a runtime check.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.UiState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_conversationId);
				// GC.KeepAlive keeps the screen wrapper reachable until the call has returned, so
				// the handle stored in __args as a raw IntPtr stays valid throughout the call.
				GC.KeepAlive (screen);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='UiState']/method[@name='screen' and count(parameter)=0]"
		[Register ("screen", "()Lio/intercom/android/sdk/state/UiState$Screen;", "GetInvokeScreenHandler")]
		public abstract global::IO.Intercom.Android.Sdk.State.UiState.Screen InvokeScreen ();

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='UiState']/class[@name='Screen']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/state/UiState$Screen", DoNotGenerateAcw=true)]
		public sealed class Screen : global::Java.Lang.Enum {

			/// <summary>
			/// Screen's own table for UiState$Screen; inside this class it hides the outer UiState
			/// _members, so every call below resolves against the enum class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/UiState$Screen", typeof (Screen));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only binding code builds Screen wrappers; callers get instances from
			/// the static properties, ValueOf, Values or a Java method that returns one.
			/// </summary>
			internal Screen (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='UiState.Screen']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/state/UiState$Screen;", "")]
			public static unsafe global::IO.Intercom.Android.Sdk.State.UiState.Screen ValueOf (string? name)
			{
				// The temporary Java string for name is deleted in finally even if valueOf throws;
				// Java's valueOf accepts only an exact constant name, for example NONE, and throws
				// for any other.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/state/UiState$Screen;", __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.UiState.Screen> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='UiState.Screen']/field[@name='COMPOSER']"
			[Register ("COMPOSER")]
			public static global::IO.Intercom.Android.Sdk.State.UiState.Screen Composer {
				get {
					// Each read fetches the Java static field COMPOSER through JNI and wraps the
					// returned local reference; the value is not stored in a managed field, so
					// every access makes a fresh JNI field read.
					const string __id = "COMPOSER.Lio/intercom/android/sdk/state/UiState$Screen;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.UiState.Screen> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='UiState.Screen']/field[@name='CONVERSATION']"
			[Register ("CONVERSATION")]
			public static global::IO.Intercom.Android.Sdk.State.UiState.Screen Conversation {
				get {
					// Same per-read lookup as Composer, for CONVERSATION.
					const string __id = "CONVERSATION.Lio/intercom/android/sdk/state/UiState$Screen;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.UiState.Screen> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='UiState.Screen']/field[@name='HOME']"
			[Register ("HOME")]
			public static global::IO.Intercom.Android.Sdk.State.UiState.Screen Home {
				get {
					const string __id = "HOME.Lio/intercom/android/sdk/state/UiState$Screen;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.UiState.Screen> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='UiState.Screen']/field[@name='INBOX']"
			[Register ("INBOX")]
			public static global::IO.Intercom.Android.Sdk.State.UiState.Screen Inbox {
				get {
					const string __id = "INBOX.Lio/intercom/android/sdk/state/UiState$Screen;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.UiState.Screen> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='UiState.Screen']/field[@name='NONE']"
			[Register ("NONE")]
			public static global::IO.Intercom.Android.Sdk.State.UiState.Screen None {
				get {
					// Same pattern for NONE, the last of the five constants bound here: Composer,
					// Conversation, Home, Inbox and None.
					const string __id = "NONE.Lio/intercom/android/sdk/state/UiState$Screen;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.UiState.Screen> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='UiState.Screen']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/intercom/android/sdk/state/UiState$Screen;", "")]
			public static unsafe global::IO.Intercom.Android.Sdk.State.UiState.Screen[] Values ()
			{
				// Calls the Java static values(), which returns a new Java array on each call;
				// JNIEnv.GetArray builds a managed Screen[] from it and takes over the local
				// reference through TransferLocalRef, and the cast turns the general Array result
				// into Screen[].
				return (global::IO.Intercom.Android.Sdk.State.UiState.Screen[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/intercom/android/sdk/state/UiState$Screen;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Intercom.Android.Sdk.State.UiState.Screen));
			}

		}

	}
}
