/*
 * Exposes a Java presenter class to .NET through JNI so that managed code can call its methods and
 * managed subclasses can override them. Each Java method is wrapped in three parts: a static
 * delegate cache field, a handler factory named in the method's Register attribute that fills that
 * cache on first use, and an n_ callback that maps the incoming JNI handle back to its managed
 * peer and calls the public virtual member. Outgoing calls go through the shared static _members
 * table, keyed by "name.signature" strings that must match the Java declarations exactly.
 * Reference arguments are passed as raw handles and kept alive, or released, in finally blocks.
 * The nested ProfileType wraps a Java enum whose constants, valueOf and values are read through
 * static JNI lookups.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Google.Android.Material.AppBar;
namespace IO.Intercom.Android.Sdk.Profile {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/profile/ProfilePresenter", DoNotGenerateAcw=true)]
	public class ProfilePresenter : global::Java.Lang.Object {
		/// <summary>
		/// The one JNI member table for this class, shared by every instance and member below. It
		/// resolves the Java class from the path string and caches method ids, so a path or
		/// signature that does not match the Java side only fails when the member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/profile/ProfilePresenter", typeof (ProfilePresenter));

			/// <summary>
			/// Raw JNI handle of the Java class, taken from the peer table rather than looked up
			/// again on each call.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base Java.Lang.Object at this class's member table instead of its own.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType let the base class compare an instance's runtime
			/// type with this bound type when deciding how to dispatch.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor, and it is protected, so managed code cannot create a new Java
			/// instance here. It can only wrap an existing Java object, where transfer says whether
			/// the wrapper takes over the reference, or be called by a subclass.
			/// </summary>
			protected ProfilePresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

  /// <summary>
  /// Stays null until the runtime first asks for the isExpanded handler, and from then on holds the
  /// one delegate that Java calls.
  /// </summary>
  static Delegate cb_isExpanded;
#pragma warning disable 0169
/// <summary>
/// The runtime finds this factory by the name given in IsExpanded's Register attribute when a
/// managed subclass overrides the property. The delegate is built once and then reused.
/// </summary>
static Delegate GetIsExpandedHandler ()
{
if (cb_isExpanded == null)
cb_isExpanded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsExpanded);
return cb_isExpanded;
}

/// <summary>
/// Entry point from Java. DoNotTransfer leaves the handle owned by the caller's JNI frame, so the
/// wrapper found here must not release it.
/// </summary>
static bool n_IsExpanded (IntPtr jnienv, IntPtr native__this)
{
return global::Java.Lang.Object.GetObject<ProfilePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsExpanded;
}
#pragma warning restore 0169

		/// <summary>
		/// "()Z" is the JNI signature for a method that takes no arguments and returns a boolean,
		/// which is why null is passed for the argument array.
		/// </summary>
		public virtual unsafe bool IsExpanded {
			[Register("isExpanded", "()Z", "GetIsExpandedHandler")]
			get {
				const string __id = "isExpanded.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

  /// <summary>
  /// Cached delegate for the addListener callback, built lazily by the factory below.
  /// </summary>
  static Delegate cb_addListener_Lcom_google_android_material_appbar_AppBarLayout_OnOffsetChangedListener_;
#pragma warning disable 0169
static Delegate GetAddListener_Lcom_google_android_material_appbar_AppBarLayout_OnOffsetChangedListener_Handler ()
{
if (cb_addListener_Lcom_google_android_material_appbar_AppBarLayout_OnOffsetChangedListener_ == null)
cb_addListener_Lcom_google_android_material_appbar_AppBarLayout_OnOffsetChangedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListener_Lcom_google_android_material_appbar_AppBarLayout_OnOffsetChangedListener_);
return cb_addListener_Lcom_google_android_material_appbar_AppBarLayout_OnOffsetChangedListener_;
}

/// <summary>
/// Both handles arrive from Java and are resolved to managed wrappers without taking ownership; the
/// listener is exposed as the Material AppBarLayout offset-listener interface.
/// </summary>
static void n_AddListener_Lcom_google_android_material_appbar_AppBarLayout_OnOffsetChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
{
var __this = global::Java.Lang.Object.GetObject<ProfilePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
var listener = global::Java.Lang.Object.GetObject<global::Google.Android.Material.AppBar.AppBarLayout.IOnOffsetChangedListener> (native_listener, JniHandleOwnership.DoNotTransfer);
__this.AddListener (listener);
}
#pragma warning restore 0169

		/// <summary>
		/// Sends the listener to the Java addListener method. The Java side decides what it does
		/// with the listener; this wrapper only forwards the handle.
		/// </summary>
		[Register("addListener", "(Lcom/google/android/material/appbar/AppBarLayout$OnOffsetChangedListener;)V", "GetAddListener_Lcom_google_android_material_appbar_AppBarLayout_OnOffsetChangedListener_Handler")]
		public virtual unsafe void AddListener (global::Google.Android.Material.AppBar.AppBarLayout.IOnOffsetChangedListener listener)
		{
			const string __id = "addListener.(Lcom/google/android/material/appbar/AppBarLayout$OnOffsetChangedListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes IntPtr.Zero, which Java receives as null. Any other
				// listener must derive from Java.Lang.Object, or this cast throws
				// InvalidCastException before the call is made.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed listener reachable until the Java call returns, so its handle
				// cannot be collected while it is still in use.
				GC.KeepAlive (listener);
			}
		}

  /// <summary>
  /// Delegate cache for cleanup; it follows the same lazy pattern as every other no-argument void
  /// method here.
  /// </summary>
  static Delegate cb_cleanup;
#pragma warning disable 0169
static Delegate GetCleanupHandler ()
{
if (cb_cleanup == null)
cb_cleanup = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Cleanup);
return cb_cleanup;
}

/// <summary>
/// Dispatches a Java call on cleanup to the managed Cleanup, which runs an override if a subclass
/// has one.
/// </summary>
static void n_Cleanup (IntPtr jnienv, IntPtr native__this)
{
global::Java.Lang.Object.GetObject<ProfilePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Cleanup ();
}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java cleanup method with no arguments; the "()V" signature means no parameters
		/// and a void return.
		/// </summary>
		[Register("cleanup", "()V", "GetCleanupHandler")]
		public virtual unsafe void Cleanup ()
		{
			const string __id = "cleanup.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

  static Delegate cb_closeProfile;
#pragma warning disable 0169
static Delegate GetCloseProfileHandler ()
{
if (cb_closeProfile == null)
cb_closeProfile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CloseProfile);
return cb_closeProfile;
}

static void n_CloseProfile (IntPtr jnienv, IntPtr native__this)
{
global::Java.Lang.Object.GetObject<ProfilePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CloseProfile ();
}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to the Java closeProfile method; no managed state changes here.
		/// </summary>
		[Register("closeProfile", "()V", "GetCloseProfileHandler")]
		public virtual unsafe void CloseProfile ()
		{
			const string __id = "closeProfile.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

  static Delegate cb_loadWallpaperInto_Landroid_widget_ImageView_;
#pragma warning disable 0169
static Delegate GetLoadWallpaperInto_Landroid_widget_ImageView_Handler ()
{
if (cb_loadWallpaperInto_Landroid_widget_ImageView_ == null)
cb_loadWallpaperInto_Landroid_widget_ImageView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LoadWallpaperInto_Landroid_widget_ImageView_);
return cb_loadWallpaperInto_Landroid_widget_ImageView_;
}

/// <summary>
/// Resolves both the presenter and the ImageView from borrowed JNI handles before calling the
/// managed virtual method.
/// </summary>
static void n_LoadWallpaperInto_Landroid_widget_ImageView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageView)
{
var __this = global::Java.Lang.Object.GetObject<ProfilePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
var imageView = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_imageView, JniHandleOwnership.DoNotTransfer);
__this.LoadWallpaperInto (imageView);
}
#pragma warning restore 0169

		/// <summary>
		/// Passes the ImageView handle to Java loadWallpaperInto. As with AddListener, null is sent
		/// as a Java null and the view is kept alive until the call ends.
		/// </summary>
		[Register("loadWallpaperInto", "(Landroid/widget/ImageView;)V", "GetLoadWallpaperInto_Landroid_widget_ImageView_Handler")]
		public virtual unsafe void LoadWallpaperInto (global::Android.Widget.ImageView imageView)
		{
			const string __id = "loadWallpaperInto.(Landroid/widget/ImageView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((imageView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageView).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (imageView);
			}
		}

  static Delegate cb_onStop;
#pragma warning disable 0169
static Delegate GetOnStopHandler ()
{
if (cb_onStop == null)
cb_onStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStop);
return cb_onStop;
}

/// <summary>
/// Routes a Java onStop call to the managed OnStop.
/// </summary>
static void n_OnStop (IntPtr jnienv, IntPtr native__this)
{
global::Java.Lang.Object.GetObject<ProfilePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnStop ();
}
#pragma warning restore 0169

		[Register("onStop", "()V", "GetOnStopHandler")]
		public virtual unsafe void OnStop ()
		{
			const string __id = "onStop.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

  static Delegate cb_profileAutoOpened;
#pragma warning disable 0169
static Delegate GetProfileAutoOpenedHandler ()
{
if (cb_profileAutoOpened == null)
cb_profileAutoOpened = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ProfileAutoOpened);
return cb_profileAutoOpened;
}

static void n_ProfileAutoOpened (IntPtr jnienv, IntPtr native__this)
{
global::Java.Lang.Object.GetObject<ProfilePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProfileAutoOpened ();
}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java profileAutoOpened method with no arguments.
		/// </summary>
		[Register("profileAutoOpened", "()V", "GetProfileAutoOpenedHandler")]
		public virtual unsafe void ProfileAutoOpened ()
		{
			const string __id = "profileAutoOpened.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

  static Delegate cb_profileClicked;
#pragma warning disable 0169
static Delegate GetProfileClickedHandler ()
{
if (cb_profileClicked == null)
cb_profileClicked = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ProfileClicked);
return cb_profileClicked;
}

static void n_ProfileClicked (IntPtr jnienv, IntPtr native__this)
{
global::Java.Lang.Object.GetObject<ProfilePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProfileClicked ();
}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java profileClicked method with no arguments.
		/// </summary>
		[Register("profileClicked", "()V", "GetProfileClickedHandler")]
		public virtual unsafe void ProfileClicked ()
		{
			const string __id = "profileClicked.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

  static Delegate cb_setConversationId_Ljava_lang_String_;
#pragma warning disable 0169
static Delegate GetSetConversationId_Ljava_lang_String_Handler ()
{
if (cb_setConversationId_Ljava_lang_String_ == null)
cb_setConversationId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConversationId_Ljava_lang_String_);
return cb_setConversationId_Ljava_lang_String_;
}

/// <summary>
/// The Java string handle is converted to a managed string without taking ownership of the
/// reference.
/// </summary>
static void n_SetConversationId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
{
var __this = global::Java.Lang.Object.GetObject<ProfilePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
var conversationId = global::Android.Runtime.JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer);
__this.SetConversationId (conversationId);
}
#pragma warning restore 0169

		[Register("setConversationId", "(Ljava/lang/String;)V", "GetSetConversationId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetConversationId (string conversationId)
		{
			const string __id = "setConversationId.(Ljava/lang/String;)V";
			// Creates a Java string as a local reference. It is deleted in the finally block, so
			// repeated calls do not fill the thread's local reference table even when the Java
			// call throws.
			IntPtr native_conversationId = JNIEnv.NewString (conversationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}

  static Delegate cb_setUnknownPresence;
#pragma warning disable 0169
static Delegate GetSetUnknownPresenceHandler ()
{
if (cb_setUnknownPresence == null)
cb_setUnknownPresence = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetUnknownPresence);
return cb_setUnknownPresence;
}

static void n_SetUnknownPresence (IntPtr jnienv, IntPtr native__this)
{
global::Java.Lang.Object.GetObject<ProfilePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetUnknownPresence ();
}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java setUnknownPresence method with no arguments.
		/// </summary>
		[Register("setUnknownPresence", "()V", "GetSetUnknownPresenceHandler")]
		public virtual unsafe void SetUnknownPresence ()
		{
			const string __id = "setUnknownPresence.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

  static Delegate cb_startOffsetListener;
#pragma warning disable 0169
static Delegate GetStartOffsetListenerHandler ()
{
if (cb_startOffsetListener == null)
cb_startOffsetListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartOffsetListener);
return cb_startOffsetListener;
}

static void n_StartOffsetListener (IntPtr jnienv, IntPtr native__this)
{
global::Java.Lang.Object.GetObject<ProfilePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StartOffsetListener ();
}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java startOffsetListener method. This wrapper keeps no record of whether
		/// listeners were added or started, so any required order between AddListener,
		/// StartOffsetListener and Cleanup is kept on the Java side.
		/// </summary>
		[Register("startOffsetListener", "()V", "GetStartOffsetListenerHandler")]
		public virtual unsafe void StartOffsetListener ()
		{
			const string __id = "startOffsetListener.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Wraps the nested Java enum ProfileType. It has its own member table, separate from the
		/// outer class's _members.
		/// </summary>
		[global::Android.Runtime.Register ("io/intercom/android/sdk/profile/ProfilePresenter$ProfileType", DoNotGenerateAcw=true)]
		public sealed class ProfileType : global::Java.Lang.Enum {
			/// <summary>
			/// Separate from the outer _members field and keyed to the nested class path with its
			/// "$" separator.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/profile/ProfilePresenter$ProfileType", typeof (ProfileType));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal constructor, so instances come only from the static lookups below, which
			/// wrap existing Java enum constants.
			/// </summary>
			internal ProfileType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Converts the name to a Java string and calls the Java enum's static valueOf. A name
			/// that matches no constant makes Java throw IllegalArgumentException.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;", "")]
			public static unsafe global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// becomes responsible for releasing it.
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The temporary Java string is released whether valueOf succeeds or throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("values", "()[Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;", "")]
			public static unsafe global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType[] Values ()
			{
				const string __id = "values.()[Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;";
				// Fetches the Java array of constants and converts each element to a managed
				// ProfileType wrapper. The wrapper takes ownership of the array's local reference.
				return (global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType));
			}

			/// <summary>
			/// Each read fetches the static TEAM field again over JNI, and the result is not cached
			/// on the managed side.
			/// </summary>
			[Register ("TEAM")]
			public static global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType Team {
				get {
					const string __id = "TEAM.Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Read the same way as Team, from the TEAMMATE static field.
			/// </summary>
			[Register ("TEAMMATE")]
			public static global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType Teammate {
				get {
					const string __id = "TEAMMATE.Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Profile.ProfilePresenter.ProfileType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
