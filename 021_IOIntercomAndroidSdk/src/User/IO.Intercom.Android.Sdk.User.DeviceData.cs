/*
 * Exposes static Java methods that take an Android Context to cache, read and check a push token
 * and to produce device data, plus a no-argument constructor. Each wrapper packs its arguments
 * into a stack-allocated JNI argument array and invokes the static Java method by name and
 * signature through the shared JniPeerMembers. It then converts the result into a .NET string,
 * bool or dictionary. Any string sent to Java becomes a local reference that a finally block
 * deletes. GC.KeepAlive keeps the Context wrapper reachable until the Java call has returned.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.User
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.user']/class[@name='DeviceData']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/user/DeviceData", DoNotGenerateAcw=true)]
	public class DeviceData : global::Java.Lang.Object {
		/// <summary>
		/// Single class lookup used by every static call below; the name must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/user/DeviceData", typeof (DeviceData));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DeviceData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.user']/class[@name='DeviceData']/constructor[@name='DeviceData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DeviceData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the runtime is wrapping an existing Java object,
			// so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The Java object is created for GetType(), then adopted through SetHandle, then
			// constructed; the constructor step needs the handle in place.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.user']/class[@name='DeviceData']/method[@name='cacheDeviceToken' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("cacheDeviceToken", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void CacheDeviceToken (global::Android.Content.Context? context, string? pushToken)
		{
			// The token becomes a local reference that is freed in the finally block, even if the
			// Java method throws.
			IntPtr native_pushToken = JNIEnv.NewString (pushToken);
			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null context is sent to Java as a null reference (IntPtr.Zero); the Java
				// method alone decides how to handle that.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_pushToken);
				_members.StaticMethods.InvokeVoidMethod ("cacheDeviceToken.(Landroid/content/Context;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pushToken);
				// Without KeepAlive the collector could finalize the Context wrapper once its
				// Handle was read, releasing the Java reference while the call still needs it.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.user']/class[@name='DeviceData']/method[@name='generateDeviceData' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("generateDeviceData", "(Landroid/content/Context;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? GenerateDeviceData (global::Android.Content.Context? context)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("generateDeviceData.(Landroid/content/Context;)Ljava/util/Map;", __args);
				// The returned java.util.Map is wrapped as a JavaDictionary that owns the local
				// reference; reads on it go through to the Java map.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.user']/class[@name='DeviceData']/method[@name='getDeviceToken' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getDeviceToken", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string? GetDeviceToken (global::Android.Content.Context? context)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getDeviceToken.(Landroid/content/Context;)Ljava/lang/String;", __args);
				// GetString copies the Java string into a .NET string and, because of
				// TransferLocalRef, releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.user']/class[@name='DeviceData']/method[@name='hasCachedDeviceToken' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("hasCachedDeviceToken", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool HasCachedDeviceToken (global::Android.Content.Context? context, string? pushToken)
		{
			// Same ownership pattern as CacheDeviceToken: the token is created here and deleted in
			// finally.
			IntPtr native_pushToken = JNIEnv.NewString (pushToken);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_pushToken);
				// The boolean comes back as a value, so only the token and the context need
				// cleanup.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("hasCachedDeviceToken.(Landroid/content/Context;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_pushToken);
				GC.KeepAlive (context);
			}
		}

	}
}
