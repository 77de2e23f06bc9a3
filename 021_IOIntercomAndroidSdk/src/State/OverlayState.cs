/*
 * Exposes a Java abstract state class and its nested abstract Builder to managed code over JNI, in
 * both directions. When Java calls an abstract method on an object implemented in C#, the runtime
 * asks for the handler named in that method's Register attribute. The handler lazily caches a
 * delegate around an n_ method, which finds the managed peer for the Java handle, calls the
 * abstract member and turns the result into a local JNI handle. BuilderInvoker goes the other way:
 * it wraps a Java builder and calls its Java methods by name and signature. Each type keeps its
 * own JniPeerMembers table, through which the calls and class lookups here are made.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;


namespace IO.Intercom.Android.Sdk.State {

	/// <summary>
	/// Binds this managed class to the Java class at the given JNI path. DoNotGenerateAcw marks
	/// that Java class as already existing, so no Java counterpart is produced for this type.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/OverlayState", DoNotGenerateAcw=true)]
	public abstract class OverlayState : global::Java.Lang.Object {
		/// <summary>
		/// Creates a new Java object for a managed subclass. The base call starts with no handle,
		/// and the steps below attach one.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe OverlayState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the runtime has bound this peer to an existing Java
			// object during construction. Returning here keeps a second Java instance from being
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the runtime type from GetType(), so a managed subclass
			// gets an instance of its matching Java class rather than the abstract base. It uses
			// the no-argument "()V" constructor signature.
			var native__p = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Attaches the new object before the Java constructor runs. TransferLocalRef hands the
			// local reference to this peer, which then owns it. The handle must be set first
			// because FinishCreateInstance calls the constructor through this peer.
			SetHandle (native__p.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object just attached.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer says whether
		/// this peer takes over the given reference or leaves it with the caller.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected OverlayState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lookup table for this Java class: it holds the JNI class reference and the method
		/// lookups used by the instance and static calls in this class. Both the JNI path and the
		/// managed type must match the Register attribute above.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/OverlayState", typeof (OverlayState));

		/// <summary>
		/// Raw JNI class handle for the Java class. new hides the base member of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's own table, so calls made through the base
		/// resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify to the base Java.Lang.Object the Java class
		/// and the managed type that this peer is bound at.
		/// </summary>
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
		/// Cached delegate for Java calls to bottomPadding on a managed subclass. It stays null
		/// until GetBottomPaddingHandler, named in the Register attribute below, first runs. The
		/// "()I" signature means a call with no arguments that returns a Java int.
		/// </summary>
		static Delegate cb_bottomPadding;
		[global::Android.Runtime.Register ("bottomPadding", "()I", "GetBottomPaddingHandler")]
		public abstract int BottomPadding ();

		/// <summary>
		/// The Java method returns a java.util.Set, exposed here as ICollection&lt;string&gt;.
		/// n_DismissedPartIds converts the managed collection back into a Java set.
		/// </summary>
		static Delegate cb_dismissedPartIds;
		[global::Android.Runtime.Register ("dismissedPartIds", "()Ljava/util/Set;", "GetDismissedPartIdsHandler")]
		public abstract global::System.Collections.Generic.ICollection<string> DismissedPartIds ();

		/// <summary>
		/// The launcher and notification getters share one signature returning the Java Visibility
		/// object. They differ only in the Java method name.
		/// </summary>
		static Delegate cb_launcherVisibility;
		[global::Android.Runtime.Register ("launcherVisibility", "()Lio/intercom/android/sdk/Intercom$Visibility;", "GetLauncherVisibilityHandler")]
		public abstract global::IO.Intercom.Android.Sdk.Intercom.Visibility LauncherVisibility ();

		static Delegate cb_notificationVisibility;
		[global::Android.Runtime.Register ("notificationVisibility", "()Lio/intercom/android/sdk/Intercom$Visibility;", "GetNotificationVisibilityHandler")]
		public abstract global::IO.Intercom.Android.Sdk.Intercom.Visibility NotificationVisibility ();

		/// <summary>
		/// The paused and resumed host activity getters map to Java methods returning
		/// android.app.Activity.
		/// </summary>
		static Delegate cb_pausedHostActivity;
		[global::Android.Runtime.Register ("pausedHostActivity", "()Landroid/app/Activity;", "GetPausedHostActivityHandler")]
		public abstract global::Android.App.Activity PausedHostActivity ();

		static Delegate cb_resumedHostActivity;
		[global::Android.Runtime.Register ("resumedHostActivity", "()Landroid/app/Activity;", "GetResumedHostActivityHandler")]
		public abstract global::Android.App.Activity ResumedHostActivity ();

		/// <summary>
		/// Returns a Builder for this state. n_ToBuilder passes the result to Java as a local
		/// reference.
		/// </summary>
		static Delegate cb_toBuilder;
		[global::Android.Runtime.Register ("toBuilder", "()Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetToBuilderHandler")]
		public abstract global::IO.Intercom.Android.Sdk.State.OverlayState.Builder ToBuilder ();


		/// <summary>
		/// Calls the Java static builder() factory. Because it is static, it needs no instance and
		/// goes through the static method table of _members.
		/// </summary>
		[global::Android.Runtime.Register ("builder", "()Lio/intercom/android/sdk/state/OverlayState$Builder;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.State.OverlayState.Builder InvokeBuilder ()
		{
			// The call string has the form "name.signature". The returned local reference is
			// handed to GetObject with TransferLocalRef, so the returned managed Builder owns it.
			return Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (_members.StaticMethods.InvokeObjectMethod ("builder.()Lio/intercom/android/sdk/state/OverlayState$Builder;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Supplies the delegate Java uses to reach a managed subclass's bottomPadding. The
		/// delegate is built on the first call and reused afterwards.
		/// </summary>
		static Delegate GetBottomPaddingHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_BottomPadding so Java can call it. The Func
			// shape (JNI env, this handle) -> int matches "()I".
			if (cb_bottomPadding == null)
				cb_bottomPadding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_BottomPadding);
			return cb_bottomPadding;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the JNI environment, and native__this is the Java
		/// object the call was made on.
		/// </summary>
		static int n_BottomPadding (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer for the Java object. DoNotTransfer is used because the
			// reference belongs to the caller's JNI frame and must not be released here.
			global::IO.Intercom.Android.Sdk.State.OverlayState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int goes back to Java unchanged; a primitive needs no handle conversion.
			return __this.BottomPadding ();
		}

		static Delegate GetDismissedPartIdsHandler ()
		{
			if (cb_dismissedPartIds == null)
				cb_dismissedPartIds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DismissedPartIds);
			return cb_dismissedPartIds;
		}

		static IntPtr n_DismissedPartIds (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.OverlayState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a Java set from the managed collection and returns a new local reference,
			// which Java receives as the method's result.
			return JavaSet<string>.ToLocalJniHandle (__this.DismissedPartIds ());
		}

		static Delegate GetLauncherVisibilityHandler ()
		{
			if (cb_launcherVisibility == null)
				cb_launcherVisibility = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LauncherVisibility);
			return cb_launcherVisibility;
		}

		static IntPtr n_LauncherVisibility (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.OverlayState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.ToLocalJniHandle gives Java a fresh local reference to the Java object behind
			// the returned managed peer. The later n_ methods in this file use the same step for
			// their results.
			return JNIEnv.ToLocalJniHandle (__this.LauncherVisibility ());
		}

		static Delegate GetNotificationVisibilityHandler ()
		{
			if (cb_notificationVisibility == null)
				cb_notificationVisibility = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_NotificationVisibility);
			return cb_notificationVisibility;
		}

		static IntPtr n_NotificationVisibility (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.OverlayState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NotificationVisibility ());
		}

		static Delegate GetPausedHostActivityHandler ()
		{
			if (cb_pausedHostActivity == null)
				cb_pausedHostActivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PausedHostActivity);
			return cb_pausedHostActivity;
		}

		static IntPtr n_PausedHostActivity (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.OverlayState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PausedHostActivity ());
		}

		static Delegate GetResumedHostActivityHandler ()
		{
			if (cb_resumedHostActivity == null)
				cb_resumedHostActivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ResumedHostActivity);
			return cb_resumedHostActivity;
		}

		static IntPtr n_ResumedHostActivity (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.OverlayState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ResumedHostActivity ());
		}

		/// <summary>
		/// Handler for toBuilder, letting Java ask a managed subclass for a Builder.
		/// </summary>
		static Delegate GetToBuilderHandler ()
		{
			if (cb_toBuilder == null)
				cb_toBuilder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToBuilder);
			return cb_toBuilder;
		}

		static IntPtr n_ToBuilder (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.State.OverlayState __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToBuilder ());
		}

		/// <summary>
		/// Managed peer for the nested Java Builder class. Each setter takes one value and returns
		/// a Builder, and Build returns the finished state. Java calls into managed overrides
		/// through the handler and n_ pairs, while BuilderInvoker wraps builders implemented in
		/// Java.
		/// </summary>
		[Register ("io/intercom/android/sdk/state/OverlayState$Builder", DoNotGenerateAcw=true)]
		public abstract class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Same creation sequence as the outer constructor: skip if a handle exists, allocate
			/// the Java object for GetType(), attach it, then run the "()V" constructor.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// _members here resolves to the Builder's own table, declared at the end of this
				// class, not to the outer class's table.
				var native__p = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (native__p.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}



			/// <summary>
			/// JNI class handle for the Builder class, read from the Builder's own table.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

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
			/// Each setter signature takes one argument and returns the Builder, so calls can be
			/// chained. Whether the returned Builder is the same object is up to the
			/// implementation.
			/// </summary>
			static Delegate cb_bottomPadding_I;
			[global::Android.Runtime.Register ("bottomPadding", "(I)Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetBottomPadding_IHandler")]
			public abstract global::IO.Intercom.Android.Sdk.State.OverlayState.Builder BottomPadding (int p0);

			/// <summary>
			/// Build returns the outer state class, per its Java signature.
			/// </summary>
			static Delegate cb_build;
			[global::Android.Runtime.Register ("build", "()Lio/intercom/android/sdk/state/OverlayState;", "GetBuildHandler")]
			public abstract global::IO.Intercom.Android.Sdk.State.OverlayState Build ();

			static Delegate cb_dismissedPartIds_Ljava_util_Set_;
			[global::Android.Runtime.Register ("dismissedPartIds", "(Ljava/util/Set;)Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetDismissedPartIds_Ljava_util_Set_Handler")]
			public abstract global::IO.Intercom.Android.Sdk.State.OverlayState.Builder DismissedPartIds (global::System.Collections.Generic.ICollection<string> p0);

			static Delegate cb_launcherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_;
			[global::Android.Runtime.Register ("launcherVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler")]
			public abstract global::IO.Intercom.Android.Sdk.State.OverlayState.Builder LauncherVisibility (global::IO.Intercom.Android.Sdk.Intercom.Visibility p0);

			static Delegate cb_notificationVisibility_Lio_intercom_android_sdk_Intercom_Visibility_;
			[global::Android.Runtime.Register ("notificationVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetNotificationVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler")]
			public abstract global::IO.Intercom.Android.Sdk.State.OverlayState.Builder NotificationVisibility (global::IO.Intercom.Android.Sdk.Intercom.Visibility p0);

			static Delegate cb_pausedHostActivity_Landroid_app_Activity_;
			[global::Android.Runtime.Register ("pausedHostActivity", "(Landroid/app/Activity;)Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetPausedHostActivity_Landroid_app_Activity_Handler")]
			public abstract global::IO.Intercom.Android.Sdk.State.OverlayState.Builder PausedHostActivity (global::Android.App.Activity p0);

			static Delegate cb_resumedHostActivity_Landroid_app_Activity_;
			[global::Android.Runtime.Register ("resumedHostActivity", "(Landroid/app/Activity;)Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetResumedHostActivity_Landroid_app_Activity_Handler")]
			public abstract global::IO.Intercom.Android.Sdk.State.OverlayState.Builder ResumedHostActivity (global::Android.App.Activity p0);

			/// <summary>
			/// The delegate shape (env, this, int) -&gt; handle matches "(I)" with a reference
			/// return.
			/// </summary>
			static Delegate GetBottomPadding_IHandler ()
			{
				if (cb_bottomPadding_I == null)
					cb_bottomPadding_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_BottomPadding_I);
				return cb_bottomPadding_I;
			}

			/// <summary>
			/// Java passes the int directly as p0, and the returned Builder is converted to a local
			/// reference for Java.
			/// </summary>
			static IntPtr n_BottomPadding_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::IO.Intercom.Android.Sdk.State.OverlayState.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.BottomPadding (p0));
			}

			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Intercom.Android.Sdk.State.OverlayState.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			static Delegate GetDismissedPartIds_Ljava_util_Set_Handler ()
			{
				if (cb_dismissedPartIds_Ljava_util_Set_ == null)
					cb_dismissedPartIds_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DismissedPartIds_Ljava_util_Set_);
				return cb_dismissedPartIds_Ljava_util_Set_;
			}

			/// <summary>
			/// native_p0 is the Java Set argument, owned by the caller's frame.
			/// </summary>
			static IntPtr n_DismissedPartIds_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Intercom.Android.Sdk.State.OverlayState.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// FromJniHandle with DoNotTransfer wraps the Java set without taking its
				// reference. The trailing ! only silences the nullable warning and changes nothing
				// at run time.
				global::System.Collections.Generic.ICollection<string> p0 = JavaSet<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.DismissedPartIds (p0));
			}

			static Delegate GetLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler ()
			{
				if (cb_launcherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_ == null)
					cb_launcherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_LauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_);
				return cb_launcherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_;
			}

			static IntPtr n_LauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Intercom.Android.Sdk.State.OverlayState.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Visibility argument is looked up as a managed peer without taking ownership.
				// GetObject yields null for a zero handle, so a Java null arrives as null.
				global::IO.Intercom.Android.Sdk.Intercom.Visibility p0 = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Intercom.Visibility> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.LauncherVisibility (p0));
			}

			static Delegate GetNotificationVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler ()
			{
				if (cb_notificationVisibility_Lio_intercom_android_sdk_Intercom_Visibility_ == null)
					cb_notificationVisibility_Lio_intercom_android_sdk_Intercom_Visibility_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_NotificationVisibility_Lio_intercom_android_sdk_Intercom_Visibility_);
				return cb_notificationVisibility_Lio_intercom_android_sdk_Intercom_Visibility_;
			}

			static IntPtr n_NotificationVisibility_Lio_intercom_android_sdk_Intercom_Visibility_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Intercom.Android.Sdk.State.OverlayState.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::IO.Intercom.Android.Sdk.Intercom.Visibility p0 = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Intercom.Visibility> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.NotificationVisibility (p0));
			}

			static Delegate GetPausedHostActivity_Landroid_app_Activity_Handler ()
			{
				if (cb_pausedHostActivity_Landroid_app_Activity_ == null)
					cb_pausedHostActivity_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_PausedHostActivity_Landroid_app_Activity_);
				return cb_pausedHostActivity_Landroid_app_Activity_;
			}

			static IntPtr n_PausedHostActivity_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Intercom.Android.Sdk.State.OverlayState.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Same conversion as the visibility setters, applied to the Activity argument.
				global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.PausedHostActivity (p0));
			}

			static Delegate GetResumedHostActivity_Landroid_app_Activity_Handler ()
			{
				if (cb_resumedHostActivity_Landroid_app_Activity_ == null)
					cb_resumedHostActivity_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ResumedHostActivity_Landroid_app_Activity_);
				return cb_resumedHostActivity_Landroid_app_Activity_;
			}

			static IntPtr n_ResumedHostActivity_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Intercom.Android.Sdk.State.OverlayState.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ResumedHostActivity (p0));
			}

			/// <summary>
			/// The Builder's lookup table, used by the constructor and class_ref above. It is
			/// static readonly, so it is set when the type initializes, before any instance code
			/// runs.
			/// </summary>
			private static  readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/OverlayState$Builder", typeof (Builder));
		}

		/// <summary>
		/// Concrete Builder that forwards each abstract member to the Java object it wraps, using
		/// InvokeAbstractObjectMethod with the Java name and signature.
		/// </summary>
		[global::Android.Runtime.Register ("io/intercom/android/sdk/state/OverlayState$Builder", DoNotGenerateAcw=true)]
		internal class BuilderInvoker : global::IO.Intercom.Android.Sdk.State.OverlayState.Builder {
			/// <summary>
			/// Returns this invoker's own table. Its managed type is BuilderInvoker, although the
			/// Java class is the same Builder class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only way to create one: wrap an existing Java builder handle, with transfer
			/// saying who owns the reference.
			/// </summary>
			public BuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			[global::Android.Runtime.Register ("bottomPadding", "(I)Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetBottomPadding_IHandler")]
			public override unsafe global::IO.Intercom.Android.Sdk.State.OverlayState.Builder BottomPadding (int p0)
			{
				// One JNI argument slot on the stack, holding p0 as a Java int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// InvokeAbstractObjectMethod dispatches virtually on the Java object, so the Java
				// implementation's method runs. The returned local reference becomes owned by the
				// wrapper that GetObject returns.
				return Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (_members.InstanceMethods.InvokeAbstractObjectMethod ("bottomPadding.(I)Lio/intercom/android/sdk/state/OverlayState$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			[global::Android.Runtime.Register ("build", "()Lio/intercom/android/sdk/state/OverlayState;", "GetBuildHandler")]
			public override unsafe global::IO.Intercom.Android.Sdk.State.OverlayState Build ()
			{
				// There are no arguments, so null is passed for the argument array.
				return Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState> (_members.InstanceMethods.InvokeAbstractObjectMethod ("build.()Lio/intercom/android/sdk/state/OverlayState;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			[global::Android.Runtime.Register ("dismissedPartIds", "(Ljava/util/Set;)Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetDismissedPartIds_Ljava_util_Set_Handler")]
			public override unsafe global::IO.Intercom.Android.Sdk.State.OverlayState.Builder DismissedPartIds (global::System.Collections.Generic.ICollection<string> p0)
			{
				// Converts the managed collection to a new Java set. That local reference belongs
				// to this method and is released in the finally block.
				IntPtr native_p0 = JavaSet<string>.ToLocalJniHandle (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("dismissedPartIds.(Ljava/util/Set;)Lio/intercom/android/sdk/state/OverlayState$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting the local reference whether the call succeeds or throws keeps
					// repeated calls from filling the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_p0);
					// Keeps p0 reachable until the Java call has finished.
					GC.KeepAlive (p0);
				}
			}

			[global::Android.Runtime.Register ("launcherVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetLauncherVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler")]
			public override unsafe global::IO.Intercom.Android.Sdk.State.OverlayState.Builder LauncherVisibility (global::IO.Intercom.Android.Sdk.Intercom.Visibility p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Only the raw handle is passed, and null becomes IntPtr.Zero, which Java sees
					// as null.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("launcherVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)Lio/intercom/android/sdk/state/OverlayState$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Only p0's raw handle went to Java. KeepAlive stops the managed peer from
					// being collected, and its Java reference from being released, before the call
					// returns. No local reference is created here, so nothing is deleted.
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Same argument handling as LauncherVisibility, calling the Java
			/// notificationVisibility method instead.
			/// </summary>
			[global::Android.Runtime.Register ("notificationVisibility", "(Lio/intercom/android/sdk/Intercom$Visibility;)Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetNotificationVisibility_Lio_intercom_android_sdk_Intercom_Visibility_Handler")]
			public override unsafe global::IO.Intercom.Android.Sdk.State.OverlayState.Builder NotificationVisibility (global::IO.Intercom.Android.Sdk.Intercom.Visibility p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("notificationVisibility.(Lio/intercom/android/sdk/Intercom$Visibility;)Lio/intercom/android/sdk/state/OverlayState$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Passes the Activity's handle, or Java null, to pausedHostActivity, keeping the
			/// argument alive for the call.
			/// </summary>
			[global::Android.Runtime.Register ("pausedHostActivity", "(Landroid/app/Activity;)Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetPausedHostActivity_Landroid_app_Activity_Handler")]
			public override unsafe global::IO.Intercom.Android.Sdk.State.OverlayState.Builder PausedHostActivity (global::Android.App.Activity p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("pausedHostActivity.(Landroid/app/Activity;)Lio/intercom/android/sdk/state/OverlayState$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Same as PausedHostActivity, calling resumedHostActivity.
			/// </summary>
			[global::Android.Runtime.Register ("resumedHostActivity", "(Landroid/app/Activity;)Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetResumedHostActivity_Landroid_app_Activity_Handler")]
			public override unsafe global::IO.Intercom.Android.Sdk.State.OverlayState.Builder ResumedHostActivity (global::Android.App.Activity p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("resumedHostActivity.(Landroid/app/Activity;)Lio/intercom/android/sdk/state/OverlayState$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// The invoker's table names the same Java Builder class, paired with the managed type
			/// BuilderInvoker.
			/// </summary>
			private static  readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/OverlayState$Builder", typeof (BuilderInvoker));
		}
	}
}
