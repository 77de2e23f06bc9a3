/*
 * Wraps a Java FrameLayout subclass and exposes its one extra member, a call that takes a boxed
 * Java Boolean. Managed calls go out through _members, which finds Java methods by a
 * "name.signature" key. Java calls reach the managed side through
 * n_HideActiveStateIndicator_Ljava_lang_Boolean_, whose delegate is created on first request by
 * the handler named in the Register attribute. The constructors create the Java object, bind it to
 * this wrapper and keep their arguments alive until Java has them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Views {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AuthorAvatarView']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/views/AuthorAvatarView", DoNotGenerateAcw=true)]
	public class AuthorAvatarView : global::Android.Widget.FrameLayout {
		/// <summary>
		/// JNI class handle for the bound Java class, taken from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives inherited members this class's member table, so their lookups target this Java
			// class.
			get { return _members; }
		}
	
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, names this binding's Java class and managed type to the
			// base-class machinery.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
	
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	
		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the JNI reference is
		/// taken over or only borrowed.
		/// </summary>
		protected AuthorAvatarView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	
		/// <summary>
		/// Member table for the Java class; it caches the class reference and the method IDs that
		/// calls look up by signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/views/AuthorAvatarView", typeof (AuthorAvatarView));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AuthorAvatarView']/constructor[@name='AuthorAvatarView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe AuthorAvatarView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no second one is made.
			if (Handle != IntPtr.Zero)
				return;
	
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Three steps in order: the Java object is made for the runtime type, this wrapper
				// takes its local reference, then construction completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Java saw only context's handle, so context stays reachable until the calls
				// return.
				global::System.GC.KeepAlive (context);
			}
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AuthorAvatarView']/constructor[@name='AuthorAvatarView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe AuthorAvatarView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
	
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// attrs may be null; it is then sent as a zero handle, which Java reads as null.
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Both arguments are held until the Java calls have returned.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}
	
		/// <summary>
		/// Cached callback delegate, null until it is first requested.
		/// </summary>
		static Delegate? cb_hideActiveStateIndicator_Ljava_lang_Boolean_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static Delegate GetHideActiveStateIndicator_Ljava_lang_Boolean_Handler ()
		{
			// Built once, then reused for every later registration request.
			if (cb_hideActiveStateIndicator_Ljava_lang_Boolean_ == null)
				cb_hideActiveStateIndicator_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HideActiveStateIndicator_Ljava_lang_Boolean_);
			return cb_hideActiveStateIndicator_Ljava_lang_Boolean_!;
		}
	
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static void n_HideActiveStateIndicator_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_showIndicator)
		{
			global::IO.Intercom.Android.Sdk.Views.AuthorAvatarView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.AuthorAvatarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Boolean arrives as a handle; a zero handle gives null here.
			global::Java.Lang.Boolean? showIndicator = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_showIndicator, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullable warning, so a null from Java still reaches the
			// method as null.
			__this.HideActiveStateIndicator (showIndicator!);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AuthorAvatarView']/method[@name='hideActiveStateIndicator' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		[global::Android.Runtime.Register ("hideActiveStateIndicator", "(Ljava/lang/Boolean;)V", "GetHideActiveStateIndicator_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void HideActiveStateIndicator (global::Java.Lang.Boolean showIndicator)
		{
			// The parameter is the boxed java.lang.Boolean rather than the primitive, so Java null
			// is a possible value.
			const string __id = "hideActiveStateIndicator.(Ljava/lang/Boolean;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A managed null maps to a zero handle, which Java reads as null. Otherwise the
				// Boolean's own handle is sent, so true and false travel as objects.
				__args [0] = new JniArgumentValue ((showIndicator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) showIndicator).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds showIndicator until Java returns, because only its handle was passed.
				GC.KeepAlive (showIndicator);
			}
		}
	
	}
}
