/*
 * Lets managed code call a Java object that implements coil/transform/AnimatedTransformation, and
 * lets Java call a managed implementation. For outbound calls, the constructor checks the handle
 * against the interface and caches the object's own class as a global reference, and Transform
 * looks up its method ID on that class once per instance. For inbound calls, the handler delegate
 * converts the Java arguments, calls the managed Transform and returns a local JNI reference.
 * Dispose releases the cached class reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Coil.Transform {
	// Metadata.xml XPath class reference: path="/api/package[@name='coil.transform']/class[@name='AnimatedTransformation']"
	[global::Android.Runtime.Register ("coil/transform/AnimatedTransformation", DoNotGenerateAcw=true)]
	internal class IAnimatedTransformationInvoker : global::Java.Lang.Object, IAnimatedTransformation {

		/// <summary>
		/// Names the interface itself; java_class_ref, derived from it, is used only for the
		/// instance check in Validate.
		/// </summary>
		static new readonly JniPeerMembers _members = new XAPeerMembers ("coil/transform/AnimatedTransformation", typeof (IAnimatedTransformationInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IAnimatedTransformation? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAnimatedTransformation> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor call, so a wrong type fails before any peer state is
		/// set; the message names the object's actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"coil.transform.AnimatedTransformation"));
			}
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after the delete makes a second Dispose skip the delete.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAnimatedTransformationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one and freed at once, so
			// class_ref stays valid until Dispose.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_transform_Landroid_graphics_Canvas_;
		static Delegate GetTransform_Landroid_graphics_Canvas_Handler ()
		{
			// Built once and cached statically, so every request for the handler gets the same
			// delegate.
			if (cb_transform_Landroid_graphics_Canvas_ == null)
				cb_transform_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_Transform_Landroid_graphics_Canvas_));
			return cb_transform_Landroid_graphics_Canvas_;
		}

		static IntPtr n_Transform_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			// DoNotTransfer is used because Java still owns these references and the wrappers must
			// not release them.
			var __this = global::Java.Lang.Object.GetObject<global::Coil.Transform.IAnimatedTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Transform (canvas));
			return __ret;
		}

		IntPtr id_transform_Landroid_graphics_Canvas_;
		// Metadata.xml XPath method reference: path="/api/package[@name='coil.transform']/class[@name='AnimatedTransformation']/method[@name='transform' and count(parameter)=1 and parameter[1][@type='android.graphics.Canvas']]"
		public unsafe global::Coil.Transform.PixelOpacity? Transform (global::Android.Graphics.Canvas? canvas)
		{
			// The method ID is looked up on first use and kept per instance, because class_ref is
			// each object's own concrete class.
			if (id_transform_Landroid_graphics_Canvas_ == IntPtr.Zero)
				id_transform_Landroid_graphics_Canvas_ = JNIEnv.GetMethodID (class_ref, "transform", "(Landroid/graphics/Canvas;)Lcoil/transform/PixelOpacity;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (canvas);
			return global::Java.Lang.Object.GetObject<global::Coil.Transform.PixelOpacity> (JNIEnv.CallObjectMethod (Handle, id_transform_Landroid_graphics_Canvas_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
