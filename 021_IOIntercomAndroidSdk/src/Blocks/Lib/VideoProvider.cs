/*
 * VideoProvider is a managed wrapper for a sealed Java enum. Each constant getter reads the
 * matching Java static field anew and wraps it. ValueOf, Values and VideoValueOf call Java static
 * methods through the shared _members table. Nothing here is virtual, so unlike BlockType there
 * are no callbacks from Java into managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks.Lib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='VideoProvider']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/lib/VideoProvider", DoNotGenerateAcw=true)]
	public sealed class VideoProvider : global::Java.Lang.Enum
	{
		/// <summary>
		/// Member table for the Java VideoProvider class. Every getter and static call passes it a
		/// "name.descriptor" string, and that string must match the Java member exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/lib/VideoProvider", typeof (VideoProvider));

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='VideoProvider']/field[@name='LOOM']"
		[Register ("LOOM")]
		public static VideoProvider Loom {
			get {
				// Fetches the static field and wraps the returned local reference, which the
				// wrapper then owns.
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider> (_members.StaticFields.GetObjectValue ("LOOM.Lio/intercom/android/sdk/blocks/lib/VideoProvider;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='VideoProvider']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static VideoProvider Unknown {
			get {
				// Reads the constant named UNKNOWN. A failed field lookup raises an error here
				// rather than falling back to this value.
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lio/intercom/android/sdk/blocks/lib/VideoProvider;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='VideoProvider']/field[@name='VIDYARD']"
		[Register ("VIDYARD")]
		public static VideoProvider Vidyard {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider> (_members.StaticFields.GetObjectValue ("VIDYARD.Lio/intercom/android/sdk/blocks/lib/VideoProvider;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='VideoProvider']/field[@name='VIMEO']"
		[Register ("VIMEO")]
		public static VideoProvider Vimeo {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider> (_members.StaticFields.GetObjectValue ("VIMEO.Lio/intercom/android/sdk/blocks/lib/VideoProvider;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='VideoProvider']/field[@name='WISTIA']"
		[Register ("WISTIA")]
		public static VideoProvider Wistia {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider> (_members.StaticFields.GetObjectValue ("WISTIA.Lio/intercom/android/sdk/blocks/lib/VideoProvider;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='VideoProvider']/field[@name='YOUTUBE']"
		[Register ("YOUTUBE")]
		public static VideoProvider Youtube {
			get {
				// The last constant getter, with the same lookup and ownership as the others.
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider> (_members.StaticFields.GetObjectValue ("YOUTUBE.Lio/intercom/android/sdk/blocks/lib/VideoProvider;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='VideoProvider']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/lib/VideoProvider;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider ValueOf (string name)
		{
			// Creates a Java string as a local reference. The finally block deletes it even when
			// valueOf throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Standard enum lookup by exact constant name. An unknown name raises
				// IllegalArgumentException and a null name raises NullPointerException in Java.
				global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider __result = GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider> (_members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/lib/VideoProvider;", __args).Handle, JniHandleOwnership.TransferLocalRef);
				return __result;
			} finally {
				// Without this delete, repeated calls would pile up local references until control
				// returns to Java.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='VideoProvider']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lio/intercom/android/sdk/blocks/lib/VideoProvider;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider[] Values ()
		{
			// Returns the constants in Java declaration order as a managed VideoProvider[].
			// GetArray releases the Java array's local reference.
			return (global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/intercom/android/sdk/blocks/lib/VideoProvider;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='VideoProvider']/method[@name='videoValueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("videoValueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/lib/VideoProvider;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider VideoValueOf (string provider)
		{
			// Converts the provider string to a Java string local reference for the static
			// videoValueOf call. That call is a separate Java method from valueOf, and the result
			// is whatever videoValueOf returns.
			IntPtr native_provider = JNIEnv.NewString (provider);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_provider);
				// The returned reference is transferred to the wrapper.
				global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider __result = GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.VideoProvider> (_members.StaticMethods.InvokeObjectMethod ("videoValueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/lib/VideoProvider;", __args).Handle, JniHandleOwnership.TransferLocalRef);
				return __result;
			} finally {
				// Releases the string reference whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_provider);
			}
		}

		/// <summary>
		/// Handle of the Java class held by _members. It hides the base Enum's class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes base-class code resolve members against the VideoProvider Java class.
		/// </summary>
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
		/// Internal, so outside code obtains instances only from the constant getters, ValueOf,
		/// Values or VideoValueOf. It wraps an existing Java reference, with transfer deciding
		/// ownership.
		/// </summary>
		internal VideoProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
