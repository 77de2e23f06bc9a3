/*
 * Exposes a Java link text view, built on AppCompatTextView, to C#. It offers calls to show the
 * view, hide it, or choose between the two based on a given child view. Managed calls go to Java
 * through _members by name and signature. Java calls come back through the three cached delegates
 * handed out by the connectors named in the Register attributes, and each resolves the wrapper
 * before calling the virtual method. Apart from the handle-adopting constructor, only the
 * (Context, AttributeSet) constructor is offered, so the view is always created with an attribute
 * set, null or not.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Interop;
using System;

namespace IO.Intercom.Android.Sdk.Views
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomLinkView']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/views/IntercomLinkView", DoNotGenerateAcw=true)]
	public class IntercomLinkView : global::AndroidX.AppCompat.Widget.AppCompatTextView {
		/// <summary>
		/// Each cb_ field caches one delegate, created on the first request from its connector and
		/// reused after that.
		/// </summary>
		static Delegate cb_hide;
		static Delegate cb_hideIfIntersectedOrShow_Landroid_view_View_;
		static Delegate cb_show;
#pragma warning disable 0169
		/// <summary>
		/// Uses the delegate type for calls with no arguments beyond the JNI environment and the
		/// object itself.
		/// </summary>
		static Delegate GetHideHandler ()
		{
			if (cb_hide == null)
				cb_hide = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Hide);
			return cb_hide;
		}

		/// <summary>
		/// Resolves the managed wrapper without taking ownership, then calls the virtual Hide, so
		/// an override runs.
		/// </summary>
		static void n_Hide (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Views.IntercomLinkView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.IntercomLinkView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Hide ();
		}

		static Delegate GetHideIfIntersectedOrShow_Landroid_view_View_Handler ()
		{
			if (cb_hideIfIntersectedOrShow_Landroid_view_View_ == null)
				cb_hideIfIntersectedOrShow_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HideIfIntersectedOrShow_Landroid_view_View_);
			return cb_hideIfIntersectedOrShow_Landroid_view_View_;
		}

		/// <summary>
		/// The lastChild handle is wrapped as a View without taking ownership before it is passed
		/// to the virtual method.
		/// </summary>
		static void n_HideIfIntersectedOrShow_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lastChild)
		{
			global::IO.Intercom.Android.Sdk.Views.IntercomLinkView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.IntercomLinkView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View lastChild = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_lastChild, JniHandleOwnership.DoNotTransfer)!;
			__this.HideIfIntersectedOrShow (lastChild);
		}

		/// <summary>
		/// Same lazy caching as the hide connector, for show.
		/// </summary>
		static Delegate GetShowHandler ()
		{
			if (cb_show == null)
				cb_show = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Show);
			return cb_show;
		}

		static void n_Show (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Views.IntercomLinkView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.IntercomLinkView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Show ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Hands the base class the lookup table used by every call below.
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
		/// Shared per-class table of JNI lookups, keyed by the Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/views/IntercomLinkView", typeof (IntercomLinkView));

		/// <summary>
		/// Hides the inherited class_ref with this Java class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; the transfer flag decides who owns the reference.
		/// </summary>
		protected IntercomLinkView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomLinkView']/constructor[@name='IntercomLinkView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe IntercomLinkView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer already exists, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Null arguments become null JNI references, so a null attribute set reaches the
				// Java constructor as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// Allocate the Java object, bind it to this wrapper, then run its constructor with
				// the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Both wrappers are kept alive until the JNI calls that use their handles have
				// returned.
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomLinkView']/method[@name='hide' and count(parameter)=0]"
		[Register ("hide", "()V", "GetHideHandler")]
		public virtual unsafe void Hide ()
		{
			// With no arguments, null stands in for the argument buffer and nothing needs keeping
			// alive.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("hide.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomLinkView']/method[@name='hideIfIntersectedOrShow' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("hideIfIntersectedOrShow", "(Landroid/view/View;)V", "GetHideIfIntersectedOrShow_Landroid_view_View_Handler")]
		public virtual unsafe void HideIfIntersectedOrShow (global::Android.Views.View lastChild)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null lastChild is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((lastChild == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lastChild).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("hideIfIntersectedOrShow.(Landroid/view/View;)V", this, __args);
			} finally {
				// Keeps lastChild alive until the Java call has finished using its handle.
				GC.KeepAlive (lastChild);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='IntercomLinkView']/method[@name='show' and count(parameter)=0]"
		[Register ("show", "()V", "GetShowHandler")]
		public virtual unsafe void Show ()
		{
			// Like Hide, this passes no arguments and calls the Java method by its exact name and
			// signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("show.()V", this, null);
		}
	}
}
