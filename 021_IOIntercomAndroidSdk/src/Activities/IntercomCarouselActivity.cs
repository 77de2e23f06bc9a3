/*
 * Exposes the Java carousel activity to managed code and lets managed subclasses override its
 * callbacks. Each bound Java method appears as a group of members. A public virtual method
 * marshals the arguments and calls into Java. A static n_ callback receives raw JNI handles from
 * Java and forwards them to that virtual method. A Get…Handler connector, named in the Register
 * attribute, builds and caches the delegate for that callback. Outgoing calls go through the
 * shared _members table and are looked up by a string of the form name.(signature), so each string
 * must match the Java declaration. The class also implements the click, page-change and
 * permission-result listener interfaces, so an instance can be passed wherever those listeners are
 * expected.
 */
using System;
using IO.Intercom.Android.Sdk.Carousel;
using IO.Intercom.Android.Sdk.Carousel.Permission;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;

namespace IO.Intercom.Android.Sdk.Activities
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/activities/IntercomCarouselActivity", DoNotGenerateAcw=true)]
	public class IntercomCarouselActivity : IO.Intercom.Android.Sdk.Activities.IntercomBaseActivity, global::Android.Views.View.IOnClickListener, AndroidX.ViewPager.Widget.ViewPager.IOnPageChangeListener, IO.Intercom.Android.Sdk.Carousel.Permission.IPermissionResultListener {
		/// <summary>
		/// Handle of the resolved Java class for use inside this assembly. It reads the same cached
		/// peer type as ThresholdClass, so both always refer to one class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// When the runtime type of the instance equals this type, outgoing calls are ordinary
		/// virtual JNI calls. For a managed subclass they become non-virtual calls against this
		/// Java class. That way a subclass override that calls base reaches the Java code and does
		/// not bounce back into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one Java hands to managed code; no
		/// Java constructor runs on this path.
		/// </summary>
		protected IntercomCarouselActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Declared after the getters that read it. C# static initialization runs before any of
		/// those getters can touch the field, so they never see it unset.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/activities/IntercomCarouselActivity", typeof (IntercomCarouselActivity));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/constructor[@name='IntercomCarouselActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe IntercomCarouselActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when Java created the object first and the managed peer is
			// being attached to it. In that case no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than this class means a managed subclass gets an instance
			// of its own Java wrapper class, which is what lets Java call that subclass's
			// overrides.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef gives the new local reference to this object. It keeps its own
			// reference from here on, so __o.Handle must not be deleted elsewhere.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// The Java constructor runs only now, after the handle is attached. Any callback the
			// constructor makes into managed code can then find this instance.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='buildIntent' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("buildIntent", "(Landroid/content/Context;Ljava/lang/String;)Landroid/content/Intent;", "")]
		public static unsafe global::Android.Content.Intent BuildIntent (global::Android.Content.Context context, string carouselId)
		{
			// Creates a Java string local reference for the id. The finally block deletes it even
			// when the Java method throws.
			IntPtr native_carouselId = JNIEnv.NewString (carouselId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context becomes a Java null rather than failing here; the cast only reads
				// the handle of the managed wrapper.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_carouselId);
				// A static call, so there is no instance. The two array slots must follow the
				// signature's order: Context first, then String.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("buildIntent.(Landroid/content/Context;Ljava/lang/String;)Landroid/content/Intent;", __args);
				// The returned local reference is handed to the Intent wrapper, which takes
				// ownership of it; a zero handle yields null.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_carouselId);
				// Keeps the context wrapper reachable until the call returns, so its handle cannot
				// be released while Java still uses it.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the dismissCarousel callback. It is created on the first request and
		/// reused afterwards.
		/// </summary>
		static Delegate cb_dismissCarousel_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Only reached by name from the Register attribute on DismissCarousel, never by a direct
		/// call in this class.
		/// </summary>
		static Delegate GetDismissCarousel_Ljava_lang_String_Handler ()
		{
			// JNINativeWrapper wraps the callback so that a managed exception raised inside it is
			// passed back to Java instead of unwinding through native frames.
			if (cb_dismissCarousel_Ljava_lang_String_ == null)
				cb_dismissCarousel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DismissCarousel_Ljava_lang_String_);
			return cb_dismissCarousel_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs only for Java objects whose class is the wrapper of a managed subclass overriding
		/// this method. Plain Java instances keep running their own Java code.
		/// </summary>
		static void n_DismissCarousel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			// DoNotTransfer, because Java still owns the receiver reference during the call. The
			// lookup returns the existing managed peer, so the virtual call below reaches the
			// subclass override.
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking over its reference.
			// Despite the parameter name, the value is a String, not a Context.
			string context = JNIEnv.GetString (native_context, JniHandleOwnership.DoNotTransfer);
			__this.DismissCarousel (context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='dismissCarousel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("dismissCarousel", "(Ljava/lang/String;)V", "GetDismissCarousel_Ljava_lang_String_Handler")]
		public virtual unsafe void DismissCarousel (string context)
		{
			IntPtr native_context = JNIEnv.NewString (context);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_context);
				// For a managed subclass this is a non-virtual call into the Java implementation.
				// An override that calls base therefore does not re-enter itself through
				// n_DismissCarousel_Ljava_lang_String_.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("dismissCarousel.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs on both normal return and exception, so repeated calls cannot fill the JNI
				// local reference table with leftover strings.
				JNIEnv.DeleteLocalRef (native_context);
			}
		}

		static Delegate cb_logEmptyCarouselError;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as above: the delegate is built from n_LogEmptyCarouselError the first
		/// time the runtime asks and reused after that.
		/// </summary>
		static Delegate GetLogEmptyCarouselErrorHandler ()
		{
			if (cb_logEmptyCarouselError == null)
				cb_logEmptyCarouselError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LogEmptyCarouselError);
			return cb_logEmptyCarouselError;
		}

		/// <summary>
		/// The only input is the receiver, so the managed peer is resolved and the call is
		/// forwarded with nothing to convert.
		/// </summary>
		static void n_LogEmptyCarouselError (IntPtr jnienv, IntPtr native__this)
		{
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LogEmptyCarouselError ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='logEmptyCarouselError' and count(parameter)=0]"
		[Register ("logEmptyCarouselError", "()V", "GetLogEmptyCarouselErrorHandler")]
		public virtual unsafe void LogEmptyCarouselError ()
		{
			// Null stands for an empty argument list. The ()V suffix must match the Java
			// declaration, or the lookup fails when the method is first called.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("logEmptyCarouselError.()V", this, null);
		}

		static Delegate cb_logUserNotRegisteredError;
#pragma warning disable 0169
		static Delegate GetLogUserNotRegisteredErrorHandler ()
		{
			if (cb_logUserNotRegisteredError == null)
				cb_logUserNotRegisteredError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LogUserNotRegisteredError);
			return cb_logUserNotRegisteredError;
		}

		/// <summary>
		/// Resolves the receiver without taking ownership, then hands control to the virtual
		/// method, where a subclass override takes effect.
		/// </summary>
		static void n_LogUserNotRegisteredError (IntPtr jnienv, IntPtr native__this)
		{
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LogUserNotRegisteredError ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='logUserNotRegisteredError' and count(parameter)=0]"
		[Register ("logUserNotRegisteredError", "()V", "GetLogUserNotRegisteredErrorHandler")]
		public virtual unsafe void LogUserNotRegisteredError ()
		{
			// The method lookup for each name and signature string happens on first use and is
			// cached in _members for later calls.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("logUserNotRegisteredError.()V", this, null);
		}

		/// <summary>
		/// Delegate for onClick, the View.IOnClickListener member this activity implements.
		/// </summary>
		static Delegate cb_onClick_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The clicked view is resolved to its managed wrapper, or to null when Java passes
			// null.
			global::Android.Views.View view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (view);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View view)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view becomes a Java null argument instead of raising here.
				__args [0] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onClick.(Landroid/view/View;)V", this, __args);
			} finally {
				// Holds the view wrapper alive through the JNI call. No string is created here, so
				// this is the only cleanup.
				GC.KeepAlive (view);
			}
		}

		static Delegate cb_onPageScrollStateChanged_I;
#pragma warning disable 0169
		static Delegate GetOnPageScrollStateChanged_IHandler ()
		{
			if (cb_onPageScrollStateChanged_I == null)
				cb_onPageScrollStateChanged_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnPageScrollStateChanged_I);
			return cb_onPageScrollStateChanged_I;
		}

		/// <summary>
		/// The state arrives as a plain int, so nothing needs converting or releasing.
		/// </summary>
		static void n_OnPageScrollStateChanged_I (IntPtr jnienv, IntPtr native__this, int state)
		{
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPageScrollStateChanged (state);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='onPageScrollStateChanged' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onPageScrollStateChanged", "(I)V", "GetOnPageScrollStateChanged_IHandler")]
		public virtual unsafe void OnPageScrollStateChanged (int state)
		{
			// Primitive arguments go straight into the stack-allocated array. No local references
			// are created, so no try/finally is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (state);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPageScrollStateChanged.(I)V", this, __args);
		}

		static Delegate cb_onPageScrolled_IFI;
#pragma warning disable 0169
		static Delegate GetOnPageScrolled_IFIHandler ()
		{
			if (cb_onPageScrolled_IFI == null)
				cb_onPageScrolled_IFI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float, int>) n_OnPageScrolled_IFI);
			return cb_onPageScrolled_IFI;
		}

		static void n_OnPageScrolled_IFI (IntPtr jnienv, IntPtr native__this, int position, float positionOffset, int positionOffsetPixels)
		{
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPageScrolled (position, positionOffset, positionOffsetPixels);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='onPageScrolled' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='float'] and parameter[3][@type='int']]"
		[Register ("onPageScrolled", "(IFI)V", "GetOnPageScrolled_IFIHandler")]
		public virtual unsafe void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels)
		{
			// Slots follow (IFI): position, then the fractional offset, then the pixel offset.
			// Reordering them would send the values to the wrong Java parameters. For example, a
			// pager halfway between pages 2 and 3 reports position 2 with offset 0.5.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (position);
			__args [1] = new JniArgumentValue (positionOffset);
			__args [2] = new JniArgumentValue (positionOffsetPixels);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPageScrolled.(IFI)V", this, __args);
		}

		static Delegate cb_onPageSelected_I;
#pragma warning disable 0169
		static Delegate GetOnPageSelected_IHandler ()
		{
			if (cb_onPageSelected_I == null)
				cb_onPageSelected_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnPageSelected_I);
			return cb_onPageSelected_I;
		}

		/// <summary>
		/// Only the receiver needs resolving; the int position is forwarded unchanged.
		/// </summary>
		static void n_OnPageSelected_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPageSelected (position);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='onPageSelected' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onPageSelected", "(I)V", "GetOnPageSelected_IHandler")]
		public virtual unsafe void OnPageSelected (int position)
		{
			// The page index travels as a plain int with no conversion; the managed value reaches
			// Java as given.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (position);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPageSelected.(I)V", this, __args);
		}

		/// <summary>
		/// Cached callback for openLink, whose only argument is a Java string.
		/// </summary>
		static Delegate cb_openLink_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOpenLink_Ljava_lang_String_Handler ()
		{
			if (cb_openLink_Ljava_lang_String_ == null)
				cb_openLink_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OpenLink_Ljava_lang_String_);
			return cb_openLink_Ljava_lang_String_;
		}

		static void n_OpenLink_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_link)
		{
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The link is copied from the Java string, which remains owned by the caller.
			string link = JNIEnv.GetString (native_link, JniHandleOwnership.DoNotTransfer);
			__this.OpenLink (link);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='openLink' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("openLink", "(Ljava/lang/String;)V", "GetOpenLink_Ljava_lang_String_Handler")]
		public virtual unsafe void OpenLink (string link)
		{
			// Same string handling as DismissCarousel: create a local reference, make the call,
			// then delete the reference in finally.
			IntPtr native_link = JNIEnv.NewString (link);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_link);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openLink.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_link);
			}
		}

		/// <summary>
		/// Cached delegate for requestBackgroundLocationPermission, a parameterless void method.
		/// </summary>
		static Delegate cb_requestBackgroundLocationPermission;
#pragma warning disable 0169
		static Delegate GetRequestBackgroundLocationPermissionHandler ()
		{
			if (cb_requestBackgroundLocationPermission == null)
				cb_requestBackgroundLocationPermission = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RequestBackgroundLocationPermission);
			return cb_requestBackgroundLocationPermission;
		}

		static void n_RequestBackgroundLocationPermission (IntPtr jnienv, IntPtr native__this)
		{
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequestBackgroundLocationPermission ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='requestBackgroundLocationPermission' and count(parameter)=0]"
		[Register ("requestBackgroundLocationPermission", "()V", "GetRequestBackgroundLocationPermissionHandler")]
		public virtual unsafe void RequestBackgroundLocationPermission ()
		{
			// Outside a managed subclass, this reaches the Java implementation directly; within
			// one, the call is non-virtual, as described at ThresholdType.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("requestBackgroundLocationPermission.()V", this, null);
		}

		static Delegate cb_selectNextScreen_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSelectNextScreen_Ljava_lang_String_Handler ()
		{
			if (cb_selectNextScreen_Ljava_lang_String_ == null)
				cb_selectNextScreen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SelectNextScreen_Ljava_lang_String_);
			return cb_selectNextScreen_Ljava_lang_String_;
		}

		static void n_SelectNextScreen_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dismissContext)
		{
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// dismissContext crosses as a Java string and is copied into a managed string before
			// the virtual call.
			string dismissContext = JNIEnv.GetString (native_dismissContext, JniHandleOwnership.DoNotTransfer);
			__this.SelectNextScreen (dismissContext);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='selectNextScreen' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("selectNextScreen", "(Ljava/lang/String;)V", "GetSelectNextScreen_Ljava_lang_String_Handler")]
		public virtual unsafe void SelectNextScreen (string dismissContext)
		{
			// The local reference is created before the try block, so the finally block always has
			// a handle to delete.
			IntPtr native_dismissContext = JNIEnv.NewString (dismissContext);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_dismissContext);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("selectNextScreen.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_dismissContext);
			}
		}

		/// <summary>
		/// The show…, skip…, startChat and trackActionButtonTappedStats members that follow share
		/// one shape: a parameterless void Java method, its cached delegate, its callback and its
		/// outgoing call. Only the names and signature strings differ.
		/// </summary>
		static Delegate cb_showDeniedPermanently;
#pragma warning disable 0169
		static Delegate GetShowDeniedPermanentlyHandler ()
		{
			if (cb_showDeniedPermanently == null)
				cb_showDeniedPermanently = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowDeniedPermanently);
			return cb_showDeniedPermanently;
		}

		static void n_ShowDeniedPermanently (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to ShowDeniedPermanently on the existing peer; a subclass override runs in
			// place of the bound method.
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowDeniedPermanently ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='showDeniedPermanently' and count(parameter)=0]"
		[Register ("showDeniedPermanently", "()V", "GetShowDeniedPermanentlyHandler")]
		public virtual unsafe void ShowDeniedPermanently ()
		{
			// The string must read exactly name.()V; a typo only shows up as a failed lookup when
			// the method is first called.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("showDeniedPermanently.()V", this, null);
		}

		static Delegate cb_showDeniedTemporarily;
#pragma warning disable 0169
		static Delegate GetShowDeniedTemporarilyHandler ()
		{
			// The first request stores the delegate; later requests return the same instance.
			if (cb_showDeniedTemporarily == null)
				cb_showDeniedTemporarily = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowDeniedTemporarily);
			return cb_showDeniedTemporarily;
		}

		static void n_ShowDeniedTemporarily (IntPtr jnienv, IntPtr native__this)
		{
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowDeniedTemporarily ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='showDeniedTemporarily' and count(parameter)=0]"
		[Register ("showDeniedTemporarily", "()V", "GetShowDeniedTemporarilyHandler")]
		public virtual unsafe void ShowDeniedTemporarily ()
		{
			// No arguments, so nothing is allocated on the stack and no cleanup block is needed.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("showDeniedTemporarily.()V", this, null);
		}

		static Delegate cb_showGenericError;
#pragma warning disable 0169
		static Delegate GetShowGenericErrorHandler ()
		{
			if (cb_showGenericError == null)
				cb_showGenericError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowGenericError);
			return cb_showGenericError;
		}

		static void n_ShowGenericError (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the receiver without ownership, as every callback here does, before
			// forwarding.
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowGenericError ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='showGenericError' and count(parameter)=0]"
		[Register ("showGenericError", "()V", "GetShowGenericErrorHandler")]
		public virtual unsafe void ShowGenericError ()
		{
			// Like every outgoing call in this class, this returns only after the Java method
			// finishes on the calling thread.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("showGenericError.()V", this, null);
		}

		static Delegate cb_showGranted;
#pragma warning disable 0169
		static Delegate GetShowGrantedHandler ()
		{
			// The delegate is built from n_ShowGranted on the first request.
			if (cb_showGranted == null)
				cb_showGranted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowGranted);
			return cb_showGranted;
		}

		static void n_ShowGranted (IntPtr jnienv, IntPtr native__this)
		{
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowGranted ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='showGranted' and count(parameter)=0]"
		[Register ("showGranted", "()V", "GetShowGrantedHandler")]
		public virtual unsafe void ShowGranted ()
		{
			// Dispatch follows the threshold rule: virtual for this exact type, non-virtual for a
			// managed subclass.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("showGranted.()V", this, null);
		}

		static Delegate cb_showLoading;
#pragma warning disable 0169
		static Delegate GetShowLoadingHandler ()
		{
			if (cb_showLoading == null)
				cb_showLoading = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowLoading);
			return cb_showLoading;
		}

		static void n_ShowLoading (IntPtr jnienv, IntPtr native__this)
		{
			// The callback only locates the peer and forwards; any behavior comes from the
			// override or from Java.
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowLoading ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='showLoading' and count(parameter)=0]"
		[Register ("showLoading", "()V", "GetShowLoadingHandler")]
		public virtual unsafe void ShowLoading ()
		{
			// The signature has no parameters and a void return, matching the ()V suffix.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("showLoading.()V", this, null);
		}

		static Delegate cb_showNotFoundError;
#pragma warning disable 0169
		static Delegate GetShowNotFoundErrorHandler ()
		{
			if (cb_showNotFoundError == null)
				cb_showNotFoundError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowNotFoundError);
			return cb_showNotFoundError;
		}

		static void n_ShowNotFoundError (IntPtr jnienv, IntPtr native__this)
		{
			// Same forwarding as the other parameterless callbacks, here to ShowNotFoundError.
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowNotFoundError ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='showNotFoundError' and count(parameter)=0]"
		[Register ("showNotFoundError", "()V", "GetShowNotFoundErrorHandler")]
		public virtual unsafe void ShowNotFoundError ()
		{
			// An empty argument list is passed as null rather than as an empty array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("showNotFoundError.()V", this, null);
		}

		static Delegate cb_skipPermissionScreen;
#pragma warning disable 0169
		/// <summary>
		/// Lazy creation of the skipPermissionScreen delegate; the null check returns the stored
		/// one on later requests.
		/// </summary>
		static Delegate GetSkipPermissionScreenHandler ()
		{
			if (cb_skipPermissionScreen == null)
				cb_skipPermissionScreen = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SkipPermissionScreen);
			return cb_skipPermissionScreen;
		}

		static void n_SkipPermissionScreen (IntPtr jnienv, IntPtr native__this)
		{
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SkipPermissionScreen ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='skipPermissionScreen' and count(parameter)=0]"
		[Register ("skipPermissionScreen", "()V", "GetSkipPermissionScreenHandler")]
		public virtual unsafe void SkipPermissionScreen ()
		{
			// The call goes to skipPermissionScreen on the Java class by name and signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("skipPermissionScreen.()V", this, null);
		}

		static Delegate cb_startChat;
#pragma warning disable 0169
		static Delegate GetStartChatHandler ()
		{
			if (cb_startChat == null)
				cb_startChat = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartChat);
			return cb_startChat;
		}

		static void n_StartChat (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to StartChat on the managed peer of the receiving Java object.
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartChat ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='startChat' and count(parameter)=0]"
		[Register ("startChat", "()V", "GetStartChatHandler")]
		public virtual unsafe void StartChat ()
		{
			// Parameterless call made through the cached instance-method table, like the others
			// here.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("startChat.()V", this, null);
		}

		static Delegate cb_trackActionButtonTappedStats;
#pragma warning disable 0169
		static Delegate GetTrackActionButtonTappedStatsHandler ()
		{
			if (cb_trackActionButtonTappedStats == null)
				cb_trackActionButtonTappedStats = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TrackActionButtonTappedStats);
			return cb_trackActionButtonTappedStats;
		}

		/// <summary>
		/// The last callback. Adding a Java method needs all three members, with the same name and
		/// signature strings in the Register attribute and in the outgoing call.
		/// </summary>
		static void n_TrackActionButtonTappedStats (IntPtr jnienv, IntPtr native__this)
		{
			IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Activities.IntercomCarouselActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackActionButtonTappedStats ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomCarouselActivity']/method[@name='trackActionButtonTappedStats' and count(parameter)=0]"
		[Register ("trackActionButtonTappedStats", "()V", "GetTrackActionButtonTappedStatsHandler")]
		public virtual unsafe void TrackActionButtonTappedStats ()
		{
			// With no arguments and no return value, the whole call is this single
			// lookup-and-invoke step.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("trackActionButtonTappedStats.()V", this, null);
		}

	}
}
