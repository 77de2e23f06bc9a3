/*
 * Wraps a Java LinearLayout subclass so that managed code can create it and call its members, and
 * so that Java can call back into managed overrides. Outgoing calls go through the shared _members
 * table, which finds each Java method by a "name.signature" key and invokes it on the Java object
 * behind this wrapper. Incoming calls arrive at the static n_ methods. Their delegates are built
 * lazily by the Get...Handler methods named in each Register attribute. Each n_ method finds the
 * managed wrapper for the Java object and calls the virtual member, so an override in a managed
 * subclass runs. Object arguments cross as raw JNI handles, with null sent as a zero handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Views {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AttributeCollectorCardView']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/views/AttributeCollectorCardView", DoNotGenerateAcw=true)]
	public class AttributeCollectorCardView : global::Android.Widget.LinearLayout {
		/// <summary>
		/// JNI handle of the Java class this wrapper binds. It is read from the member table, so
		/// every use shares one class reference.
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
			// Gives the inherited Java.Lang.Object machinery this class's member table, so
			// inherited members look up methods on this Java class.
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
		/// Used when the runtime wraps a Java object that already exists. The handle is adopted as
		/// given, and transfer says whether this wrapper takes over the JNI reference or only
		/// borrows it.
		/// </summary>
		protected AttributeCollectorCardView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	
		/// <summary>
		/// One member table for this class, keyed by the Java class path. It caches the class
		/// reference and the method IDs that every call in this class looks up by signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/views/AttributeCollectorCardView", typeof (AttributeCollectorCardView));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AttributeCollectorCardView']/constructor[@name='AttributeCollectorCardView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe AttributeCollectorCardView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists and this wrapper is being
			// attached to it, so creating a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;
	
			try {
				// One argument slot on the stack, matching "(Landroid/content/Context;)V": a
				// Context in, void out.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Starts the Java instance for the runtime type from GetType(), which for a
				// managed subclass differs from this class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// Binds this wrapper to the new Java object and takes ownership of the returned
				// local reference. This must happen before FinishCreateInstance so that
				// construction completes on an object already tied to this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and the same argument slots.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Only context's raw handle was passed. Keeping context reachable stops it from
				// being collected, and its Java reference released, before the calls above return.
				global::System.GC.KeepAlive (context);
			}
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AttributeCollectorCardView']/constructor[@name='AttributeCollectorCardView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe AttributeCollectorCardView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the one-argument constructor when the Java object already
			// exists.
			if (Handle != IntPtr.Zero)
				return;
	
			try {
				// Two slots for "(Landroid/content/Context;Landroid/util/AttributeSet;)V": a
				// Context, then an AttributeSet, in that order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// attrs may be null; it is then sent as a zero handle.
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// Same start, bind and finish sequence as the one-argument constructor, under the
				// two-argument signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Both object arguments are held alive until the Java calls have returned.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}
	
		/// <summary>
		/// Cached marshalling delegate for isExpanded. It stays null until the handler is first
		/// requested.
		/// </summary>
		static Delegate? cb_isExpanded;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static Delegate GetIsExpandedHandler ()
		{
			// Built on the first request and reused afterwards; the cast fixes the delegate's
			// shape to match n_IsExpanded.
			if (cb_isExpanded == null)
				cb_isExpanded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsExpanded);
			return cb_isExpanded!;
		}
	
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static bool n_IsExpanded (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java object without taking ownership of the JNI
			// reference, which stays with the caller.
			global::IO.Intercom.Android.Sdk.Views.AttributeCollectorCardView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.AttributeCollectorCardView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual property, so a managed override supplies the answer Java
			// receives.
			return __this.IsExpanded;
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Virtual, so a managed subclass can override it. The Register attribute on the getter
		/// links it to Java's isExpanded and to GetIsExpandedHandler for the callback path.
		/// </summary>
		public virtual unsafe bool IsExpanded {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AttributeCollectorCardView']/method[@name='isExpanded' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
			[global::Android.Runtime.Register ("isExpanded", "()Z", "GetIsExpandedHandler")]
			get {
				// Lookup key: the Java name, a dot, then the JNI signature. "()Z" means no
				// parameters and a boolean result.
				const string __id = "isExpanded.()Z";
			
				// The call has no arguments, so the argument pointer is null; the Java boolean is
				// returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}
	
		/// <summary>
		/// Cached delegate for the animateBack callback, created on first request.
		/// </summary>
		static Delegate? cb_animateBack_Landroid_animation_Animator_AnimatorListener_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static Delegate GetAnimateBack_Landroid_animation_Animator_AnimatorListener_Handler ()
		{
			if (cb_animateBack_Landroid_animation_Animator_AnimatorListener_ == null)
				cb_animateBack_Landroid_animation_Animator_AnimatorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AnimateBack_Landroid_animation_Animator_AnimatorListener_);
			return cb_animateBack_Landroid_animation_Animator_AnimatorListener_!;
		}
	
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static void n_AnimateBack_Landroid_animation_Animator_AnimatorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_animateListener)
		{
			// A zero listener handle makes GetObject yield null, so AnimateBack then receives
			// null.
			global::IO.Intercom.Android.Sdk.Views.AttributeCollectorCardView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.AttributeCollectorCardView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Animation.Animator.IAnimatorListener? animateListener = global::Java.Lang.Object.GetObject<global::Android.Animation.Animator.IAnimatorListener> (native_animateListener, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual method, so a managed override handles Java's call.
			__this.AnimateBack (animateListener);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AttributeCollectorCardView']/method[@name='animateBack' and count(parameter)=1 and parameter[1][@type='android.animation.Animator.AnimatorListener']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		[global::Android.Runtime.Register ("animateBack", "(Landroid/animation/Animator$AnimatorListener;)V", "GetAnimateBack_Landroid_animation_Animator_AnimatorListener_Handler")]
		public virtual unsafe void AnimateBack (global::Android.Animation.Animator.IAnimatorListener? animateListener)
		{
			// The signature takes the nested Java interface Animator$AnimatorListener and returns
			// void.
			const string __id = "animateBack.(Landroid/animation/Animator$AnimatorListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener is cast to Java.Lang.Object to read its handle; a null listener
				// goes as zero, and Java gets null.
				__args [0] = new JniArgumentValue ((animateListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) animateListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener reachable until Java has finished with the call.
				GC.KeepAlive (animateListener);
			}
		}
	
		/// <summary>
		/// Cached delegate for the animateToExpand callback, created on first request.
		/// </summary>
		static Delegate? cb_animateToExpand;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static Delegate GetAnimateToExpandHandler ()
		{
			if (cb_animateToExpand == null)
				cb_animateToExpand = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AnimateToExpand);
			return cb_animateToExpand!;
		}
	
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static void n_AnimateToExpand (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the wrapper for the Java object and runs the virtual method, which may be a
			// managed override.
			global::IO.Intercom.Android.Sdk.Views.AttributeCollectorCardView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.AttributeCollectorCardView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AnimateToExpand ();
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AttributeCollectorCardView']/method[@name='animateToExpand' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		[global::Android.Runtime.Register ("animateToExpand", "()V", "GetAnimateToExpandHandler")]
		public virtual unsafe void AnimateToExpand ()
		{
			// "()V" means no parameters and a void result.
			const string __id = "animateToExpand.()V";
			try {
				// With no arguments, there is nothing to keep alive after the call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	
	}
}
