/*
 * Wraps a Java drawable class so managed code can construct it and call its Opacity, Draw,
 * SetAlpha and SetColorFilter members through JNI. Each public member packs its arguments into a
 * stack buffer and invokes the Java method by name and signature through the shared _members
 * table. For the other direction, each Register attribute names a connector method that lazily
 * builds and caches a delegate to a static n_ callback. That callback resolves the managed peer
 * from the Java pointer and calls the same overridden member, so Java-side calls reach managed
 * overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Views
{
	[global::Android.Runtime.Register("io/intercom/android/sdk/views/ActiveStateDrawable", DoNotGenerateAcw = true)]
	public class ActiveStateDrawable : global::Android.Graphics.Drawables.Drawable
	{
		/// <summary>
		/// One JNI peer table per class, shared by all instances; every Java call below looks up
		/// its method here by a "name.signature" key.
		/// </summary>
		private static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/views/ActiveStateDrawable", typeof(ActiveStateDrawable));

		/// <summary>
		/// Cached marshalling delegates, built on first request by the matching Get...Handler
		/// method and reused for every later registration.
		/// </summary>
		private static Delegate cb_getOpacity;
		private static Delegate cb_draw_Landroid_graphics_Canvas_;
		private static Delegate cb_setAlpha_I;
		private static Delegate cb_setColorFilter_Landroid_graphics_ColorFilter_;

		/// <summary>
		/// Raw JNI class handle for this Java type, taken from the same peer table as
		/// ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer decides whether the
		/// wrapper takes ownership of the given reference.
		/// </summary>
		protected ActiveStateDrawable(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds to the Java constructor taking two ints and a float, in that order, as the
		/// "(IIF)V" signature states.
		/// </summary>
		[global::Android.Runtime.Register(".ctor", "(IIF)V", "")]
		public unsafe ActiveStateDrawable(int stateColor, int strokeColor, float strokeWidth)
			: base(IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already exists for this instance, so creating
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
			{
				return;
			}
			JniArgumentValue* args = stackalloc JniArgumentValue[3];
			args[0] = new JniArgumentValue(stateColor);
			args[1] = new JniArgumentValue(strokeColor);
			args[2] = new JniArgumentValue(strokeWidth);
			// The Java object is created in two steps: allocate it here, store its handle, then
			// run the constructor body with the same signature and arguments.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("(IIF)V", GetType(), args);
			SetHandle(reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("(IIF)V", this, args);
		}

		/// <summary>
		/// Builds the Opacity delegate on the first call and returns the same instance afterwards;
		/// the other three Get...Handler methods follow this pattern.
		/// </summary>
		private static Delegate GetGetOpacityHandler()
		{
			if (cb_getOpacity == null)
			{
				cb_getOpacity = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetOpacity));
			}
			return cb_getOpacity;
		}

		/// <summary>
		/// Java calls into this; it finds the managed peer without taking ownership of the
		/// reference and returns its possibly overridden Opacity.
		/// </summary>
		private static int n_GetOpacity(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ActiveStateDrawable>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).Opacity;
		}

		public override unsafe int Opacity
		{
			[global::Android.Runtime.Register("getOpacity", "()I", "GetGetOpacityHandler")]
			get
			{
				// No arguments are passed, so null stands in for the argument buffer.
				return _members.InstanceMethods.InvokeVirtualInt32Method("getOpacity.()I", this, null);
			}
		}

		private static Delegate GetDraw_Landroid_graphics_Canvas_Handler()
		{
			if (cb_draw_Landroid_graphics_Canvas_ == null)
			{
				cb_draw_Landroid_graphics_Canvas_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_Draw_Landroid_graphics_Canvas_));
			}
			return cb_draw_Landroid_graphics_Canvas_;
		}

		/// <summary>
		/// Both the drawable and the canvas are resolved to managed wrappers before the overridden
		/// Draw runs.
		/// </summary>
		private static void n_Draw_Landroid_graphics_Canvas_(IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			ActiveStateDrawable self = global::Java.Lang.Object.GetObject<ActiveStateDrawable>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas>(native_canvas, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			self.Draw(canvas);
		}

		[global::Android.Runtime.Register("draw", "(Landroid/graphics/Canvas;)V", "GetDraw_Landroid_graphics_Canvas_Handler")]
		public override unsafe void Draw(global::Android.Graphics.Canvas canvas)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// A null canvas is sent to Java as a zero handle, which Java receives as null.
				args[0] = new JniArgumentValue(canvas == null ? IntPtr.Zero : canvas.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("draw.(Landroid/graphics/Canvas;)V", this, args);
			}
			finally
			{
				// Keeps the managed canvas reachable until the JNI call returns, so its handle
				// cannot be released mid-call.
				GC.KeepAlive(canvas);
			}
		}

		private static Delegate GetSetAlpha_IHandler()
		{
			if (cb_setAlpha_I == null)
			{
				cb_setAlpha_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetAlpha_I));
			}
			return cb_setAlpha_I;
		}

		/// <summary>
		/// Forwards the int alpha unchanged to the managed peer's SetAlpha.
		/// </summary>
		private static void n_SetAlpha_I(IntPtr jnienv, IntPtr native__this, int alpha)
		{
			global::Java.Lang.Object.GetObject<ActiveStateDrawable>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).SetAlpha(alpha);
		}

		[global::Android.Runtime.Register("setAlpha", "(I)V", "GetSetAlpha_IHandler")]
		public override unsafe void SetAlpha(int alpha)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(alpha);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setAlpha.(I)V", this, args);
		}

		private static Delegate GetSetColorFilter_Landroid_graphics_ColorFilter_Handler()
		{
			if (cb_setColorFilter_Landroid_graphics_ColorFilter_ == null)
			{
				cb_setColorFilter_Landroid_graphics_ColorFilter_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetColorFilter_Landroid_graphics_ColorFilter_));
			}
			return cb_setColorFilter_Landroid_graphics_ColorFilter_;
		}

		/// <summary>
		/// Resolves the peer and the filter wrapper the same way as the draw callback, then calls
		/// the overridden SetColorFilter.
		/// </summary>
		private static void n_SetColorFilter_Landroid_graphics_ColorFilter_(IntPtr jnienv, IntPtr native__this, IntPtr native_colorFilter)
		{
			ActiveStateDrawable self = global::Java.Lang.Object.GetObject<ActiveStateDrawable>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.ColorFilter colorFilter = global::Java.Lang.Object.GetObject<global::Android.Graphics.ColorFilter>(native_colorFilter, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			self.SetColorFilter(colorFilter);
		}

		[global::Android.Runtime.Register("setColorFilter", "(Landroid/graphics/ColorFilter;)V", "GetSetColorFilter_Landroid_graphics_ColorFilter_Handler")]
		public override unsafe void SetColorFilter(global::Android.Graphics.ColorFilter colorFilter)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// A null filter is passed on as a zero handle, so Java receives null.
				args[0] = new JniArgumentValue(colorFilter == null ? IntPtr.Zero : colorFilter.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setColorFilter.(Landroid/graphics/ColorFilter;)V", this, args);
			}
			finally
			{
				// Holds colorFilter alive until the Java call has finished using its handle.
				GC.KeepAlive(colorFilter);
			}
		}
	}
}
