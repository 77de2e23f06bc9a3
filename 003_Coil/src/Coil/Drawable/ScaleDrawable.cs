/*
 * Exposes the Java drawable coil/drawable/ScaleDrawable to managed code. Each property and method
 * packs its arguments into JNI values, calls the matching Java member through the shared _members
 * table, and wraps any returned reference. The class is a Drawable, an animatable and a Drawable
 * callback, so starting and stopping animation and the child scheduling and invalidation hooks all
 * reach the Java object. Apart from the peer handle, no managed state is kept, and all behavior
 * runs on the Java side. Object arguments are kept alive with GC.KeepAlive until their call
 * returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Coil.Drawable {
	// Metadata.xml XPath class reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']"
	[global::Android.Runtime.Register ("coil/drawable/ScaleDrawable", DoNotGenerateAcw=true)]
	public sealed class ScaleDrawable : global::Android.Graphics.Drawables.Drawable, global::Android.Graphics.Drawables.IAnimatable, global::Android.Graphics.Drawables.Drawable.ICallback {
		/// <summary>
		/// Hides the inherited class_ref and returns the JNI class handle that _members resolves
		/// for coil/drawable/ScaleDrawable.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so they always name
		/// coil/drawable/ScaleDrawable and this managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A single per-type table that resolves and caches the Java class, its constructor and its
		/// methods by name and JNI signature; every member below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("coil/drawable/ScaleDrawable", typeof (ScaleDrawable));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base whether this peer takes over the
		/// given reference or leaves it with the caller.
		/// </summary>
		internal ScaleDrawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/constructor[@name='ScaleDrawable' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
		[Register (".ctor", "(Landroid/graphics/drawable/Drawable;)V", "")]
		public unsafe ScaleDrawable (global::Android.Graphics.Drawables.Drawable? child) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so creating a
			// second one must be skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/graphics/drawable/Drawable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null child is not rejected here; it goes across as a null Java reference.
				__args [0] = new JniArgumentValue (child == null ? IntPtr.Zero : ((global::Java.Lang.Object) child).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				// The handle is set between the two creation steps so that FinishCreateInstance
				// runs with this peer already bound to the new Java object. TransferLocalRef lets
				// the peer take over the local reference from StartCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the child wrapper from being finalized while the Java constructor is still
				// using its handle.
				GC.KeepAlive (child);
			}
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/method[@name='getChild' and count(parameter)=0]"
		public unsafe global::Android.Graphics.Drawables.Drawable? Child {
			// Metadata.xml XPath method reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/method[@name='getChild' and count(parameter)=0]"
			[Register ("getChild", "()Landroid/graphics/drawable/Drawable;", "")]
			get {
				const string __id = "getChild.()Landroid/graphics/drawable/Drawable;";

				// A nonvirtual call, so getChild runs as ScaleDrawable itself defines it, without
				// dispatch to an override.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The wrapper takes ownership of the local reference, and a null Java result gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/method[@name='isRunning' and count(parameter)=0]"
		public unsafe bool IsRunning {
			// Metadata.xml XPath method reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/method[@name='isRunning' and count(parameter)=0]"
			[Register ("isRunning", "()Z", "")]
			get {
				const string __id = "isRunning.()Z";

				// The abstract-style invoke dispatches virtually on the Java object, as do the
				// remaining members below.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/method[@name='getOpacity' and count(parameter)=0]"
		public override unsafe int Opacity {
			// Metadata.xml XPath method reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/method[@name='getOpacity' and count(parameter)=0]"
			[Register ("getOpacity", "()I", "")]
			get {
				const string __id = "getOpacity.()I";

				// The int is returned exactly as the Java getOpacity gives it; nothing is mapped
				// here.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/method[@name='draw' and count(parameter)=1 and parameter[1][@type='android.graphics.Canvas']]"
		[Register ("draw", "(Landroid/graphics/Canvas;)V", "")]
		public override unsafe void Draw (global::Android.Graphics.Canvas? canvas)
		{
			const string __id = "draw.(Landroid/graphics/Canvas;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to object forces a plain reference null check, so a null canvas is sent
				// as IntPtr.Zero.
				__args [0] = new JniArgumentValue ((global::System.Object?) canvas == null ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (canvas);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/method[@name='invalidateDrawable' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
		[Register ("invalidateDrawable", "(Landroid/graphics/drawable/Drawable;)V", "")]
		public unsafe void InvalidateDrawable (global::Android.Graphics.Drawables.Drawable? who)
		{
			const string __id = "invalidateDrawable.(Landroid/graphics/drawable/Drawable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((global::System.Object?) who == null ? IntPtr.Zero : ((global::Java.Lang.Object) who).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (who);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/method[@name='scheduleDrawable' and count(parameter)=3 and parameter[1][@type='android.graphics.drawable.Drawable'] and parameter[2][@type='java.lang.Runnable'] and parameter[3][@type='long']]"
		[Register ("scheduleDrawable", "(Landroid/graphics/drawable/Drawable;Ljava/lang/Runnable;J)V", "")]
		public unsafe void ScheduleDrawable (global::Android.Graphics.Drawables.Drawable? who, global::Java.Lang.IRunnable? what, long when)
		{
			const string __id = "scheduleDrawable.(Landroid/graphics/drawable/Drawable;Ljava/lang/Runnable;J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((global::System.Object?) who == null ? IntPtr.Zero : ((global::Java.Lang.Object) who).Handle);
				__args [1] = new JniArgumentValue ((global::System.Object?) what == null ? IntPtr.Zero : ((global::Java.Lang.Object) what).Handle);
				// The when value is passed as a JNI long without conversion, so its time base is
				// whatever the Java scheduleDrawable expects.
				__args [2] = new JniArgumentValue (when);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers stay alive to the end because both handles were read before the
				// call, and finalizing either one could release its Java reference mid-call.
				GC.KeepAlive (who);
				GC.KeepAlive (what);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/method[@name='setAlpha' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setAlpha", "(I)V", "")]
		public override unsafe void SetAlpha (int alpha)
		{
			const string __id = "setAlpha.(I)V";

			// No try/finally is needed here: the only argument is an int, so there is no wrapper
			// to keep alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (alpha);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/method[@name='setColorFilter' and count(parameter)=1 and parameter[1][@type='android.graphics.ColorFilter']]"
		[Register ("setColorFilter", "(Landroid/graphics/ColorFilter;)V", "")]
		public override unsafe void SetColorFilter (global::Android.Graphics.ColorFilter? colorFilter)
		{
			const string __id = "setColorFilter.(Landroid/graphics/ColorFilter;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((global::System.Object?) colorFilter == null ? IntPtr.Zero : ((global::Java.Lang.Object) colorFilter).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (colorFilter);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "")]
		public unsafe void Start ()
		{
			const string __id = "start.()V";

			// Start and Stop pass null for the argument array because the Java methods take no
			// parameters.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "")]
		public unsafe void Stop ()
		{
			const string __id = "stop.()V";

			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.drawable']/class[@name='ScaleDrawable']/method[@name='unscheduleDrawable' and count(parameter)=2 and parameter[1][@type='android.graphics.drawable.Drawable'] and parameter[2][@type='java.lang.Runnable']]"
		[Register ("unscheduleDrawable", "(Landroid/graphics/drawable/Drawable;Ljava/lang/Runnable;)V", "")]
		public unsafe void UnscheduleDrawable (global::Android.Graphics.Drawables.Drawable? who, global::Java.Lang.IRunnable? what)
		{
			const string __id = "unscheduleDrawable.(Landroid/graphics/drawable/Drawable;Ljava/lang/Runnable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((global::System.Object?) who == null ? IntPtr.Zero : ((global::Java.Lang.Object) who).Handle);
				__args [1] = new JniArgumentValue ((global::System.Object?) what == null ? IntPtr.Zero : ((global::Java.Lang.Object) what).Handle);
				// Null values for who or what are forwarded as null references; the Java side
				// decides whether to accept them.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (who);
				GC.KeepAlive (what);
			}
		}

	}
}
