/*
 * Exposes the static helpers of the Java class coil/util/-GifExtensions: turning an animated
 * transformation into an Android PostProcessor, mapping a PixelOpacity to an int flag, and testing
 * whether a Bitmap.Config is hardware. Each helper passes its argument's handle, or IntPtr.Zero
 * for null, to a static Java method through _members, and keeps the argument alive until the call
 * returns. This class and its nested WhenMappings have only internal handle constructors, so
 * outside code can only wrap existing objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Coil.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='coil.util']/class[@name='-GifExtensions']"
	[global::Android.Runtime.Register ("coil/util/-GifExtensions", DoNotGenerateAcw=true)]
	public sealed class _GifExtensions : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("coil/util/-GifExtensions", typeof (_GifExtensions));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal _GifExtensions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.util']/class[@name='-GifExtensions']/method[@name='asPostProcessor' and count(parameter)=1 and parameter[1][@type='coil.transform.AnimatedTransformation']]"
		[Android.Runtime.Register ("asPostProcessor", "(Lcoil/transform/AnimatedTransformation;)Landroid/graphics/PostProcessor;", "")]
		public static unsafe global::Android.Graphics.IPostProcessor? AsPostProcessor (global::Coil.Transform.IAnimatedTransformation? obj)
		{
			const string __id = "asPostProcessor.(Lcoil/transform/AnimatedTransformation;)Landroid/graphics/PostProcessor;";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A non-null argument must derive from Java.Lang.Object, because its handle is
				// read through that cast; any other implementation of the interface fails here
				// with InvalidCastException.
				__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result is wrapped as an IPostProcessor that owns the local reference, and a
				// null Java result yields null.
				global::Android.Graphics.IPostProcessor? __retval = global::Java.Lang.Object.GetObject<global::Android.Graphics.IPostProcessor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.util']/class[@name='-GifExtensions']/method[@name='getFlag' and count(parameter)=1 and parameter[1][@type='coil.transform.PixelOpacity']]"
		[Android.Runtime.Register ("getFlag", "(Lcoil/transform/PixelOpacity;)I", "")]
		public static unsafe int GetFlag (global::Coil.Transform.PixelOpacity? obj)
		{
			const string __id = "getFlag.(Lcoil/transform/PixelOpacity;)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((global::System.Object?) obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// The int comes unchanged from the Java getFlag, and the mapping from each
				// PixelOpacity constant to its flag is defined on the Java side.
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.util']/class[@name='-GifExtensions']/method[@name='isHardware' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap.Config']]"
		[Android.Runtime.Register ("isHardware", "(Landroid/graphics/Bitmap$Config;)Z", "")]
		public static unsafe bool IsHardware (global::Android.Graphics.Bitmap.Config? obj)
		{
			const string __id = "isHardware.(Landroid/graphics/Bitmap$Config;)Z";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((global::System.Object?) obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// The Java isHardware alone decides the answer; a null config is forwarded as a
				// null reference.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='coil.util']/class[@name='-GifExtensions$WhenMappings']"
		[global::Android.Runtime.Register ("coil/util/-GifExtensions$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// WhenMappings has its own _members, which shadows the outer one inside this nested
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("coil/util/-GifExtensions$WhenMappings", typeof (_GifExtensions.WhenMappings));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

	}
}
