/*
 * Wraps a Java Drawable subclass built from a Context and an int colour. It binds the four
 * Drawable members the Java class overrides: opacity, drawing, alpha and color filter. Each one
 * overrides the Drawable binding, so managed code holding the object as a plain Drawable still
 * calls these versions. Managed calls go out through _members by a "name.signature" key. Java
 * calls come in through the n_ methods, whose delegates each Get...Handler builds once and caches
 * in a static field. Object arguments travel as JNI handles, with null as a zero handle, while
 * ints are passed by value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Views {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AvatarDefaultDrawable']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/views/AvatarDefaultDrawable", DoNotGenerateAcw=true)]
	public class AvatarDefaultDrawable : global::Android.Graphics.Drawables.Drawable {
		/// <summary>
		/// JNI class handle for the bound Java class, read from the member table.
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
			// Gives inherited Drawable members this class's member table for their method lookups.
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
		/// Wraps a Java object that already exists; transfer decides whether the JNI reference is
		/// taken over or only borrowed.
		/// </summary>
		protected AvatarDefaultDrawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	
		/// <summary>
		/// Member table keyed by the Java class path; every call below looks up its method ID here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/views/AvatarDefaultDrawable", typeof (AvatarDefaultDrawable));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AvatarDefaultDrawable']/constructor[@name='AvatarDefaultDrawable' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;I)V", "")]
		public unsafe AvatarDefaultDrawable (global::Android.Content.Context context, int colour) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so creation is skipped.
			if (Handle != IntPtr.Zero)
				return;
	
			try {
				// Two slots for "(Landroid/content/Context;I)V": a Context and a Java int, with a
				// void result.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The colour is copied by value into the slot, with no conversion or range check
				// here.
				__args [1] = new JniArgumentValue (colour);
				// The Java object is created for the runtime type, bound to this wrapper with its
				// local reference handed over, then finished with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;I)V", this, __args);
			} finally {
				// Only context needs KeepAlive, because colour is a plain int with no managed
				// object behind it.
				global::System.GC.KeepAlive (context);
			}
		}
	
		/// <summary>
		/// Cached delegate for getOpacity, created on first request.
		/// </summary>
		static Delegate? cb_getOpacity;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static Delegate GetGetOpacityHandler ()
		{
			// Built on the first request; later requests return the same delegate.
			if (cb_getOpacity == null)
				cb_getOpacity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOpacity);
			return cb_getOpacity!;
		}
	
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static int n_GetOpacity (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the wrapper for the Java object without taking ownership of its reference.
			global::IO.Intercom.Android.Sdk.Views.AvatarDefaultDrawable __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.AvatarDefaultDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the Opacity property virtually, so an override in a managed subclass supplies
			// the int that Java gets.
			return __this.Opacity;
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Overrides Drawable.Opacity. The getter maps to Java's getOpacity with "()I": no
		/// parameters and an int result.
		/// </summary>
		public override unsafe int Opacity {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AvatarDefaultDrawable']/method[@name='getOpacity' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
			[global::Android.Runtime.Register ("getOpacity", "()I", "GetGetOpacityHandler")]
			get {
				const string __id = "getOpacity.()I";
			
				// Invokes getOpacity on the Java object with no arguments and returns its int
				// unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}
	
		/// <summary>
		/// Cached delegate for the draw callback, created on first request.
		/// </summary>
		static Delegate? cb_draw_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static Delegate GetDraw_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_draw_Landroid_graphics_Canvas_ == null)
				cb_draw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Draw_Landroid_graphics_Canvas_);
			return cb_draw_Landroid_graphics_Canvas_!;
		}
	
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static void n_Draw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			global::IO.Intercom.Android.Sdk.Views.AvatarDefaultDrawable __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.AvatarDefaultDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero canvas handle gives null here.
			global::Android.Graphics.Canvas? canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullable warning, so a null canvas still reaches Draw as
			// null.
			__this.Draw (canvas!);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AvatarDefaultDrawable']/method[@name='draw' and count(parameter)=1 and parameter[1][@type='android.graphics.Canvas']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		[global::Android.Runtime.Register ("draw", "(Landroid/graphics/Canvas;)V", "GetDraw_Landroid_graphics_Canvas_Handler")]
		public override unsafe void Draw (global::Android.Graphics.Canvas canvas)
		{
			// Key for "draw", taking an android.graphics.Canvas and returning void.
			const string __id = "draw.(Landroid/graphics/Canvas;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The canvas handle is sent as is, and a null canvas becomes a zero handle.
				__args [0] = new JniArgumentValue ((canvas == null) ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps canvas reachable until Java returns, because only its handle was passed.
				GC.KeepAlive (canvas);
			}
		}
	
		/// <summary>
		/// Cached delegate for the setAlpha callback.
		/// </summary>
		static Delegate? cb_setAlpha_I;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static Delegate GetSetAlpha_IHandler ()
		{
			if (cb_setAlpha_I == null)
				cb_setAlpha_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAlpha_I);
			return cb_setAlpha_I!;
		}
	
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static void n_SetAlpha_I (IntPtr jnienv, IntPtr native__this, int alpha)
		{
			global::IO.Intercom.Android.Sdk.Views.AvatarDefaultDrawable __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.AvatarDefaultDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// alpha arrives as a plain int, so no object lookup is needed before dispatching to
			// the virtual method.
			__this.SetAlpha (alpha);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AvatarDefaultDrawable']/method[@name='setAlpha' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		[global::Android.Runtime.Register ("setAlpha", "(I)V", "GetSetAlpha_IHandler")]
		public override unsafe void SetAlpha (int alpha)
		{
			// "(I)V" means one int parameter and a void result.
			const string __id = "setAlpha.(I)V";
			// No try/finally is needed, because the only argument is an int and nothing has to be
			// kept alive. For example, SetAlpha(128) puts 128 in the slot and Java receives 128.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (alpha);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	
		/// <summary>
		/// Cached delegate for the setColorFilter callback, created on first request.
		/// </summary>
		static Delegate? cb_setColorFilter_Landroid_graphics_ColorFilter_;
#pragma warning disable 0169
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static Delegate GetSetColorFilter_Landroid_graphics_ColorFilter_Handler ()
		{
			if (cb_setColorFilter_Landroid_graphics_ColorFilter_ == null)
				cb_setColorFilter_Landroid_graphics_ColorFilter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetColorFilter_Landroid_graphics_ColorFilter_);
			return cb_setColorFilter_Landroid_graphics_ColorFilter_!;
		}
	
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		static void n_SetColorFilter_Landroid_graphics_ColorFilter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_colorFilter)
		{
			global::IO.Intercom.Android.Sdk.Views.AvatarDefaultDrawable __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.AvatarDefaultDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle gives null here.
			global::Android.Graphics.ColorFilter? colorFilter = global::Java.Lang.Object.GetObject<global::Android.Graphics.ColorFilter> (native_colorFilter, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullable warning, so a null filter is passed through as
			// null.
			__this.SetColorFilter (colorFilter!);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='AvatarDefaultDrawable']/method[@name='setColorFilter' and count(parameter)=1 and parameter[1][@type='android.graphics.ColorFilter']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Android builds (https://github.com/xamarin/xamarin-android/issues/6962)")]
		[global::Android.Runtime.Register ("setColorFilter", "(Landroid/graphics/ColorFilter;)V", "GetSetColorFilter_Landroid_graphics_ColorFilter_Handler")]
		public override unsafe void SetColorFilter (global::Android.Graphics.ColorFilter? colorFilter)
		{
			// Key for "setColorFilter", taking an android.graphics.ColorFilter and returning void.
			const string __id = "setColorFilter.(Landroid/graphics/ColorFilter;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The managed parameter is nullable, so null is an expected input; it is sent as a
				// zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((colorFilter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) colorFilter).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds colorFilter until the Java call has returned.
				GC.KeepAlive (colorFilter);
			}
		}
	
	}
}
