/*
 * Exposes a Java error view, which is a RelativeLayout subclass, to C#. Each managed setter
 * forwards to the Java method of the same name through JNI, using the shared _members lookup
 * table. The paired Get…Handler and n_… methods carry calls the other way. Each Register attribute
 * names a Get…Handler connector, which hands Java a cached delegate. That delegate wraps the raw
 * JNI handles back into managed objects and then calls the virtual setter, so a C# override is
 * reached. Every setter calls through this object's Java peer, so it relies on the Handle that a
 * constructor sets.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Interop;
using System;

namespace IO.Intercom.Android.Sdk.Views
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomErrorView']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/views/IntercomErrorView", DoNotGenerateAcw=true)]
	public class IntercomErrorView : global::Android.Widget.RelativeLayout {
		/// <summary>
		/// Each cb_ field caches the delegate its Get…Handler builds on first request, so each
		/// method gets one delegate, which stays reachable for as long as the type is loaded.
		/// </summary>
		static Delegate cb_setActionButtonClickListener_Landroid_view_View_OnClickListener_;
		static Delegate cb_setActionButtonText_I;
		static Delegate cb_setActionButtonTextColor_I;
		static Delegate cb_setActionButtonVisibility_I;
		static Delegate cb_setSubtitle_I;
		static Delegate cb_setSubtitle_Ljava_lang_CharSequence_;
		static Delegate cb_setTitle_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setActionButtonClickListener: it creates the delegate only while the cache
		/// is null, and every later request returns that same instance.
		/// </summary>
		static Delegate GetSetActionButtonClickListener_Landroid_view_View_OnClickListener_Handler ()
		{
			if (cb_setActionButtonClickListener_Landroid_view_View_OnClickListener_ == null)
				cb_setActionButtonClickListener_Landroid_view_View_OnClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetActionButtonClickListener_Landroid_view_View_OnClickListener_);
			return cb_setActionButtonClickListener_Landroid_view_View_OnClickListener_;
		}

		/// <summary>
		/// Java calls this with raw handles. DoNotTransfer leaves both references owned by the Java
		/// caller. The listener is handed to the virtual method, so a managed override handles the
		/// call if one exists.
		/// </summary>
		static void n_SetActionButtonClickListener_Landroid_view_View_OnClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onClickListener)
		{
			global::IO.Intercom.Android.Sdk.Views.IntercomErrorView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.IntercomErrorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View.IOnClickListener onClickListener = global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (native_onClickListener, JniHandleOwnership.DoNotTransfer)!;
			__this.SetActionButtonClickListener (onClickListener);
		}

		/// <summary>
		/// The int-taking connectors follow the same lazy caching, but with a delegate type for one
		/// int argument instead of an object handle.
		/// </summary>
		static Delegate GetSetActionButtonText_IHandler ()
		{
			if (cb_setActionButtonText_I == null)
				cb_setActionButtonText_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetActionButtonText_I);
			return cb_setActionButtonText_I;
		}

		/// <summary>
		/// The int arrives from Java as is and is forwarded unchanged; nothing on the managed side
		/// checks its range.
		/// </summary>
		static void n_SetActionButtonText_I (IntPtr jnienv, IntPtr native__this, int text)
		{
			global::IO.Intercom.Android.Sdk.Views.IntercomErrorView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.IntercomErrorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetActionButtonText (text);
		}

		static Delegate GetSetActionButtonTextColor_IHandler ()
		{
			if (cb_setActionButtonTextColor_I == null)
				cb_setActionButtonTextColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetActionButtonTextColor_I);
			return cb_setActionButtonTextColor_I;
		}

		static void n_SetActionButtonTextColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::IO.Intercom.Android.Sdk.Views.IntercomErrorView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.IntercomErrorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetActionButtonTextColor (color);
		}

		static Delegate GetSetActionButtonVisibility_IHandler ()
		{
			if (cb_setActionButtonVisibility_I == null)
				cb_setActionButtonVisibility_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetActionButtonVisibility_I);
			return cb_setActionButtonVisibility_I;
		}

		/// <summary>
		/// Whatever int Java passed as the visibility reaches the managed method untouched.
		/// </summary>
		static void n_SetActionButtonVisibility_I (IntPtr jnienv, IntPtr native__this, int visibility)
		{
			global::IO.Intercom.Android.Sdk.Views.IntercomErrorView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.IntercomErrorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetActionButtonVisibility (visibility);
		}

		static Delegate GetSetSubtitle_IHandler ()
		{
			if (cb_setSubtitle_I == null)
				cb_setSubtitle_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSubtitle_I);
			return cb_setSubtitle_I;
		}

		static void n_SetSubtitle_I (IntPtr jnienv, IntPtr native__this, int subtitle)
		{
			global::IO.Intercom.Android.Sdk.Views.IntercomErrorView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.IntercomErrorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSubtitle (subtitle);
		}

		/// <summary>
		/// Java tells the two setSubtitle overloads apart by signature, so the CharSequence form
		/// needs its own connector and its own cached delegate.
		/// </summary>
		static Delegate GetSetSubtitle_Ljava_lang_CharSequence_Handler ()
		{
			if (cb_setSubtitle_Ljava_lang_CharSequence_ == null)
				cb_setSubtitle_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSubtitle_Ljava_lang_CharSequence_);
			return cb_setSubtitle_Ljava_lang_CharSequence_;
		}

		static void n_SetSubtitle_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subtitle)
		{
			global::IO.Intercom.Android.Sdk.Views.IntercomErrorView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.IntercomErrorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The subtitle handle is wrapped as an ICharSequence without taking ownership, which
			// sends dispatch to the CharSequence overload rather than the int one.
			global::Java.Lang.ICharSequence subtitle = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_subtitle, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSubtitle (subtitle);
		}

		static Delegate GetSetTitle_IHandler ()
		{
			if (cb_setTitle_I == null)
				cb_setTitle_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTitle_I);
			return cb_setTitle_I;
		}

		static void n_SetTitle_I (IntPtr jnienv, IntPtr native__this, int title)
		{
			global::IO.Intercom.Android.Sdk.Views.IntercomErrorView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.IntercomErrorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTitle (title);
		}
#pragma warning restore 0169

		/// <summary>
		/// Hands the base binding class this type's table of Java class and member lookups, which
		/// every invoke and constructor below goes through.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override JniPeerMembers JniPeerMembers {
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
		/// Single shared lookup table for this class, keyed by its JNI class name. Constructors and
		/// methods resolve their Java members through it by a name-and-signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/views/IntercomErrorView", typeof (IntercomErrorView));

		/// <summary>
		/// Hides the inherited class_ref, so code using this type gets this Java class's handle
		/// rather than the RelativeLayout one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; the transfer flag decides who owns javaReference.
		/// </summary>
		protected IntercomErrorView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomErrorView']/constructor[@name='IntercomErrorView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe IntercomErrorView (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, for example when Java
			// created the object first, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The single argument lives on the stack for the duration of the call. A null
				// context is sent as a null JNI reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Creation happens in three steps. StartCreateInstance allocates the Java object
				// for GetType(). SetHandle binds it to this wrapper and takes over the local
				// reference. FinishCreateInstance then runs the Java constructor with the same
				// arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// KeepAlive stops the context wrapper, and with it the Java reference behind its
				// handle, from being collected before the JNI calls that use that handle return.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomErrorView']/constructor[@name='IntercomErrorView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe IntercomErrorView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same adopt-or-create flow as the one-argument constructor, with the attribute set as
			// a second argument that may be null.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Both wrappers must outlive the JNI calls, since their handles were copied into
				// the argument buffer.
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomErrorView']/method[@name='setActionButtonClickListener' and count(parameter)=1 and parameter[1][@type='android.view.View.OnClickListener']]"
		[Register ("setActionButtonClickListener", "(Landroid/view/View$OnClickListener;)V", "GetSetActionButtonClickListener_Landroid_view_View_OnClickListener_Handler")]
		public virtual unsafe void SetActionButtonClickListener (global::Android.Views.View.IOnClickListener onClickListener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((onClickListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onClickListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setActionButtonClickListener.(Landroid/view/View$OnClickListener;)V", this, __args);
			} finally {
				// Keeps the listener wrapper alive until the Java call has finished using its
				// handle.
				GC.KeepAlive (onClickListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomErrorView']/method[@name='setActionButtonText' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setActionButtonText", "(I)V", "GetSetActionButtonText_IHandler")]
		public virtual unsafe void SetActionButtonText (int text)
		{
			// Int setters need no try/finally, because only a raw value is passed and no managed
			// object's handle is in use.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (text);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setActionButtonText.(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomErrorView']/method[@name='setActionButtonTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setActionButtonTextColor", "(I)V", "GetSetActionButtonTextColor_IHandler")]
		public virtual unsafe void SetActionButtonTextColor (int color)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (color);
			// The method is found by the combined name and signature string, which must match the
			// Java declaration exactly.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setActionButtonTextColor.(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomErrorView']/method[@name='setActionButtonVisibility' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setActionButtonVisibility", "(I)V", "GetSetActionButtonVisibility_IHandler")]
		public virtual unsafe void SetActionButtonVisibility (int visibility)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (visibility);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setActionButtonVisibility.(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomErrorView']/method[@name='setSubtitle' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSubtitle", "(I)V", "GetSetSubtitle_IHandler")]
		public virtual unsafe void SetSubtitle (int subtitle)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (subtitle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setSubtitle.(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomErrorView']/method[@name='setSubtitle' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[Register ("setSubtitle", "(Ljava/lang/CharSequence;)V", "GetSetSubtitle_Ljava_lang_CharSequence_Handler")]
		public virtual unsafe void SetSubtitle (global::Java.Lang.ICharSequence subtitle)
		{
			// ToLocalJniHandle creates a new local JNI reference for the text. The finally block
			// deletes it even if the Java call throws, so repeated calls do not pile up local
			// references.
			IntPtr native_subtitle = global::Android.Runtime.CharSequence.ToLocalJniHandle (subtitle);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_subtitle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSubtitle.(Ljava/lang/CharSequence;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_subtitle);
				GC.KeepAlive (subtitle);
			}
		}

		/// <summary>
		/// Overload for C# strings: it wraps the text in a Java String, sends it through the
		/// CharSequence overload, then disposes the temporary wrapper. A null string goes through
		/// as a null CharSequence.
		/// </summary>
		public void SetSubtitle (string subtitle)
		{
			global::Java.Lang.String native_subtitle = subtitle == null ? null : new global::Java.Lang.String (subtitle);
			SetSubtitle ((global::Java.Lang.ICharSequence) native_subtitle);
			if (native_subtitle != null)
				native_subtitle.Dispose ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomErrorView']/method[@name='setTitle' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTitle", "(I)V", "GetSetTitle_IHandler")]
		public virtual unsafe void SetTitle (int title)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (title);
			// Like the other int setters, the title value goes to Java unchanged.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTitle.(I)V", this, __args);
		}
	}
}
