/*
 * Wraps the Java enum coil/transform/PixelOpacity. Its three constants are read from Java static
 * fields through _members, and ValueOf and Values call the enum's static methods. No constant is
 * cached on the managed side: each property access fetches the field again and wraps the returned
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Coil.Transform {
	// Metadata.xml XPath class reference: path="/api/package[@name='coil.transform']/class[@name='PixelOpacity']"
	[global::Android.Runtime.Register ("coil/transform/PixelOpacity", DoNotGenerateAcw=true)]
	public sealed class PixelOpacity : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='coil.transform']/class[@name='PixelOpacity']/field[@name='OPAQUE']"
		[Register ("OPAQUE")]
		public static global::Coil.Transform.PixelOpacity Opaque {
			get {
				const string __id = "OPAQUE.Lcoil/transform/PixelOpacity;";
				// The field is read again on every access, and the wrapper takes over the local
				// reference; the ! marks the result as non-null.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Coil.Transform.PixelOpacity> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='coil.transform']/class[@name='PixelOpacity']/field[@name='TRANSLUCENT']"
		[Register ("TRANSLUCENT")]
		public static global::Coil.Transform.PixelOpacity Translucent {
			get {
				const string __id = "TRANSLUCENT.Lcoil/transform/PixelOpacity;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Coil.Transform.PixelOpacity> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='coil.transform']/class[@name='PixelOpacity']/field[@name='UNCHANGED']"
		[Register ("UNCHANGED")]
		public static global::Coil.Transform.PixelOpacity Unchanged {
			get {
				const string __id = "UNCHANGED.Lcoil/transform/PixelOpacity;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Coil.Transform.PixelOpacity> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Hides the inherited class_ref and returns the handle for coil/transform/PixelOpacity.
		/// </summary>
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
		/// Shared table for the static fields and methods of this file; fields are found by name
		/// plus JNI type, as written in the __id strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("coil/transform/PixelOpacity", typeof (PixelOpacity));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The only constructor wraps an existing Java object, so every PixelOpacity comes from the
		/// Java enum.
		/// </summary>
		internal PixelOpacity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.transform']/class[@name='PixelOpacity']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcoil/transform/PixelOpacity;", "")]
		public static unsafe global::Coil.Transform.PixelOpacity ValueOf (string value)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcoil/transform/PixelOpacity;";
			// The name becomes a Java local reference that must be freed explicitly. The finally
			// deletes it even when valueOf throws, as Java enums do for a name that matches no
			// constant.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// For example, "OPAQUE" yields the same Java constant that the Opaque property
				// reads.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Coil.Transform.PixelOpacity> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.transform']/class[@name='PixelOpacity']/method[@name='values' and count(parameter)=0]"
		[Android.Runtime.Register ("values", "()[Lcoil/transform/PixelOpacity;", "")]
		public static unsafe global::Coil.Transform.PixelOpacity[] Values ()
		{
			const string __id = "values.()[Lcoil/transform/PixelOpacity;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the returned Java array into a managed PixelOpacity array and takes
				// over its local reference.
				return (global::Coil.Transform.PixelOpacity[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Coil.Transform.PixelOpacity))!;
			} finally {
			}
		}

	}
}
