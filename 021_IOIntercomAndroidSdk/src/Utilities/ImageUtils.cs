/*
 * Exposes the Java class io/intercom/android/sdk/utilities/ImageUtils to managed code over JNI.
 * Every member goes through the shared _members table, which ties this managed type to that Java
 * class and looks up methods by name plus JNI signature. Each of the three static helpers packs
 * its arguments into a stack-allocated JniArgumentValue array, calls the matching Java static
 * method and returns its primitive result unchanged, so the real computation happens on the Java
 * side. The string helper also creates a Java string for its argument and releases that local
 * reference afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Utilities {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='ImageUtils']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/utilities/ImageUtils", DoNotGenerateAcw=true)]
	public class ImageUtils : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the Java class, the same value ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
		/// the passed reference.
		/// </summary>
		protected ImageUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='ImageUtils']/constructor[@name='ImageUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ImageUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, so building a second Java
			// object here would leave it orphaned.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() supplies the actual runtime type, so a managed subclass is taken into
			// account when the Java instance is created.
			JniObjectReference native__index = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);

			// The wrapper takes over the local reference returned above, so it must not be
			// released separately.
			SetHandle (native__index.Handle, JniHandleOwnership.TransferLocalRef);

			// Runs the Java no-argument constructor; it must come after SetHandle so that this
			// already refers to the new Java object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='ImageUtils']/method[@name='getAspectHeight' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='double']]"
		[Register ("getAspectHeight", "(ID)I", "")]
		public static unsafe int GetAspectHeight (int imageWidth, double aspectRatio)
		{
			const string __id = "getAspectHeight.(ID)I";
			
			try {
				// Argument order must follow the signature, since JNI passes them by position.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (imageWidth);
				__args [1] = new JniArgumentValue (aspectRatio);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='ImageUtils']/method[@name='getAspectRatio' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getAspectRatio", "(II)D", "")]
		public static unsafe double GetAspectRatio (int imageWidth, int imageHeight)
		{
			// (II)D means two ints in, double out.
			const string __id = "getAspectRatio.(II)D";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (imageWidth);
				__args [1] = new JniArgumentValue (imageHeight);
				var __rm = _members.StaticMethods.InvokeDoubleMethod (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='ImageUtils']/method[@name='isGif' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isGif", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsGif (string url)
		{
			const string __id = "isGif.(Ljava/lang/String;)Z";
			
			IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Freed in finally so the local reference is released even when the Java call
				// throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Static and readonly, so it is set up once with the Java class name and shared by every
		/// member above.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("io/intercom/android/sdk/utilities/ImageUtils", typeof (ImageUtils));
	}
}
