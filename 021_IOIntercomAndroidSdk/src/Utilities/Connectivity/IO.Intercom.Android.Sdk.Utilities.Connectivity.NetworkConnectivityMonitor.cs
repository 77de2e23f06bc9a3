/*
 * Lets .NET code give a Java connectivity monitor a listener and start or stop it with a Context,
 * and lets managed subclasses override those three methods. Outgoing calls use
 * InvokeVirtualVoidMethod. Java calls to an override come back in through the static n_ methods,
 * whose delegates the Get...Handler methods build lazily. The nested listener interface has two
 * helpers. IConnectivityEventListenerInvoker wraps a listener that lives in Java and calls its two
 * callbacks through JNI. IConnectivityEventListenerImplementor is a Java-visible object whose
 * callbacks raise .NET EventHandler fields with a stored sender.
 * __CreateIConnectivityEventListenerImplementor builds that implementor with this monitor as its
 * sender.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Utilities.Connectivity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.utilities.connectivity']/class[@name='NetworkConnectivityMonitor']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/utilities/connectivity/NetworkConnectivityMonitor", DoNotGenerateAcw=true)]
	public class NetworkConnectivityMonitor : global::Java.Lang.Object {
		/// <summary>
		/// Class lookup shared by the constructor and the three instance calls below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/utilities/connectivity/NetworkConnectivityMonitor", typeof (NetworkConnectivityMonitor));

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

		protected NetworkConnectivityMonitor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.utilities.connectivity']/class[@name='NetworkConnectivityMonitor']/constructor[@name='NetworkConnectivityMonitor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NetworkConnectivityMonitor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java-created object is being wrapped, so no
			// second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls to setListener, created on first request.
		/// </summary>
		static Delegate? cb_setListener_Lio_intercom_android_sdk_utilities_connectivity_NetworkConnectivityMonitor_ConnectivityEventListener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lio_intercom_android_sdk_utilities_connectivity_NetworkConnectivityMonitor_ConnectivityEventListener_Handler ()
		{
			if (cb_setListener_Lio_intercom_android_sdk_utilities_connectivity_NetworkConnectivityMonitor_ConnectivityEventListener_ == null)
				cb_setListener_Lio_intercom_android_sdk_utilities_connectivity_NetworkConnectivityMonitor_ConnectivityEventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lio_intercom_android_sdk_utilities_connectivity_NetworkConnectivityMonitor_ConnectivityEventListener_);
			return cb_setListener_Lio_intercom_android_sdk_utilities_connectivity_NetworkConnectivityMonitor_ConnectivityEventListener_;
		}

		static void n_SetListener_Lio_intercom_android_sdk_utilities_connectivity_NetworkConnectivityMonitor_ConnectivityEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Utilities.Connectivity.NetworkConnectivityMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener handle comes from Java. When no managed peer exists, GetObject wraps it
			// with the invoker type named in the interface's Register attribute.
			var listener = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Utilities.Connectivity.NetworkConnectivityMonitor.IConnectivityEventListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the virtual method, so a managed subclass's override runs for the Java
			// call.
			__this.SetListener (listener);
		}
#pragma warning restore 0169

		static Delegate? cb_startListening_Landroid_content_Context_;
		static Delegate GetStartListening_Landroid_content_Context_Handler ()
		{
			if (cb_startListening_Landroid_content_Context_ == null)
				cb_startListening_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StartListening_Landroid_content_Context_);
			return cb_startListening_Landroid_content_Context_;
		}

		static void n_StartListening_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Utilities.Connectivity.NetworkConnectivityMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the Context reference belongs to the Java caller's frame.
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			__this.StartListening (context);
		}

		static Delegate? cb_stopListening_Landroid_content_Context_;
		static Delegate GetStopListening_Landroid_content_Context_Handler ()
		{
			if (cb_stopListening_Landroid_content_Context_ == null)
				cb_stopListening_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StopListening_Landroid_content_Context_);
			return cb_stopListening_Landroid_content_Context_;
		}

		static void n_StopListening_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Utilities.Connectivity.NetworkConnectivityMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			// Same path as start: find the managed peer, wrap the Context without taking
			// ownership, then call the virtual method.
			__this.StopListening (context);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities.connectivity']/class[@name='NetworkConnectivityMonitor']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.utilities.connectivity.NetworkConnectivityMonitor.ConnectivityEventListener']]"
		[Register ("setListener", "(Lio/intercom/android/sdk/utilities/connectivity/NetworkConnectivityMonitor$ConnectivityEventListener;)V", "GetSetListener_Lio_intercom_android_sdk_utilities_connectivity_NetworkConnectivityMonitor_ConnectivityEventListener_Handler")]
		public virtual unsafe void SetListener (global::IO.Intercom.Android.Sdk.Utilities.Connectivity.NetworkConnectivityMonitor.IConnectivityEventListener? listener)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The listener is cast to Java.Lang.Object to read its Handle. An implementation
				// that does not derive from Java.Lang.Object throws InvalidCastException here,
				// before Java is called.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setListener.(Lio/intercom/android/sdk/utilities/connectivity/NetworkConnectivityMonitor$ConnectivityEventListener;)V", this, __args);
			} finally {
				// Keeps the listener wrapper reachable until Java has received the reference.
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities.connectivity']/class[@name='NetworkConnectivityMonitor']/method[@name='startListening' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("startListening", "(Landroid/content/Context;)V", "GetStartListening_Landroid_content_Context_Handler")]
		public virtual unsafe void StartListening (global::Android.Content.Context? context)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Calls the Java method on this instance; the Context handle or IntPtr.Zero is the
				// only argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startListening.(Landroid/content/Context;)V", this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities.connectivity']/class[@name='NetworkConnectivityMonitor']/method[@name='stopListening' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("stopListening", "(Landroid/content/Context;)V", "GetStopListening_Landroid_content_Context_Handler")]
		public virtual unsafe void StopListening (global::Android.Content.Context? context)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("stopListening.(Landroid/content/Context;)V", this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		IConnectivityEventListenerImplementor __CreateIConnectivityEventListenerImplementor ()
		{
			// Passes this monitor as the sender, so every event the adapter raises reports the
			// monitor as its source.
			return new IConnectivityEventListenerImplementor (this);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk.utilities.connectivity']/class[@name='NetworkConnectivityMonitor']/interface[@name='NetworkConnectivityMonitor.ConnectivityEventListener']"
		[Register ("io/intercom/android/sdk/utilities/connectivity/NetworkConnectivityMonitor$ConnectivityEventListener", "", "IO.Intercom.Android.Sdk.Utilities.Connectivity.NetworkConnectivityMonitor/IConnectivityEventListenerInvoker")]
		public interface IConnectivityEventListener : IJavaObject, IDisposable, IJavaPeerable {
			/// <summary>
			/// The GetOnDisconnectHandler:Type, Assembly form tells the runtime where to find the
			/// callback delegate for Java calls to onDisconnect.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("onDisconnect", "()V", "GetOnDisconnectHandler:IO.Intercom.Android.Sdk.Utilities.Connectivity.NetworkConnectivityMonitor/IConnectivityEventListenerInvoker, Intercom.Droid.SDK.Base")]
			void OnDisconnect ();

			[global::Android.Runtime.RegisterAttribute ("onReconnect", "()V", "GetOnReconnectHandler:IO.Intercom.Android.Sdk.Utilities.Connectivity.NetworkConnectivityMonitor/IConnectivityEventListenerInvoker, Intercom.Droid.SDK.Base")]
			void OnReconnect ();
		}

		[global::Android.Runtime.Register ("io/intercom/android/sdk/utilities/connectivity/NetworkConnectivityMonitor$ConnectivityEventListener", DoNotGenerateAcw=true)]
		internal class IConnectivityEventListenerInvoker : global::Java.Lang.Object, IConnectivityEventListener {
			/// <summary>
			/// Looks up the listener interface type, which Validate uses for its instance check.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/utilities/connectivity/NetworkConnectivityMonitor$ConnectivityEventListener", typeof (IConnectivityEventListenerInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// Returns the object's actual class, from class_ref, rather than the interface, so
				// lookups resolve against the real runtime class.
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference owned by this invoker: created in the constructor and deleted in
			/// Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Wraps a handle as the interface, reusing an existing managed peer if there is one.
			/// </summary>
			public static IConnectivityEventListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Utilities.Connectivity.NetworkConnectivityMonitor.IConnectivityEventListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs before the base constructor adopts the handle. An object that does not
				// implement the interface throws InvalidCastException naming both classes.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.utilities.connectivity.NetworkConnectivityMonitor.ConnectivityEventListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Frees the class reference once. Setting it to zero afterwards keeps a second
				// Dispose from deleting it again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IConnectivityEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class comes back as a local reference that is valid only in the current JNI
				// frame. It is promoted to a global reference for the invoker's lifetime and the
				// local one is freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_onDisconnect;
#pragma warning disable 0169
			static Delegate GetOnDisconnectHandler ()
			{
				if (cb_onDisconnect == null)
					cb_onDisconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDisconnect);
				return cb_onDisconnect;
			}

			static void n_OnDisconnect (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves whatever managed object is the peer of the Java listener and forwards
				// the callback to it.
				var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Utilities.Connectivity.NetworkConnectivityMonitor.IConnectivityEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnDisconnect ();
			}
#pragma warning restore 0169

			IntPtr id_onDisconnect;
			public unsafe void OnDisconnect ()
			{
				// The method ID is looked up on the first call and cached per invoker. It stays
				// valid while the class is loaded, which the global class_ref ensures.
				if (id_onDisconnect == IntPtr.Zero)
					id_onDisconnect = JNIEnv.GetMethodID (class_ref, "onDisconnect", "()V");
				// Calls through Handle, so Java dispatch reaches the object's own onDisconnect
				// implementation.
				JNIEnv.CallVoidMethod  (Handle, id_onDisconnect);
			}

			static Delegate? cb_onReconnect;
#pragma warning disable 0169
			static Delegate GetOnReconnectHandler ()
			{
				if (cb_onReconnect == null)
					cb_onReconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnReconnect);
				return cb_onReconnect;
			}

			static void n_OnReconnect (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Utilities.Connectivity.NetworkConnectivityMonitor.IConnectivityEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnReconnect ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached per instance like id_onDisconnect; zero means not yet looked up.
			/// </summary>
			IntPtr id_onReconnect;
			public unsafe void OnReconnect ()
			{
				if (id_onReconnect == IntPtr.Zero)
					id_onReconnect = JNIEnv.GetMethodID (class_ref, "onReconnect", "()V");
				// Same pattern as OnDisconnect: look up once, then call on the wrapped Java
				// object.
				JNIEnv.CallVoidMethod  (Handle, id_onReconnect);
			}

		}

		/// <summary>
		/// The registered name is the Java class generated for this type; Java code receives
		/// instances of it as the listener.
		/// </summary>
		[global::Android.Runtime.Register ("mono/io/intercom/android/sdk/utilities/connectivity/NetworkConnectivityMonitor_ConnectivityEventListenerImplementor")]
		internal sealed class IConnectivityEventListenerImplementor : global::Java.Lang.Object, IConnectivityEventListener {

			/// <summary>
			/// Object handed to each handler as sender.
			/// __CreateIConnectivityEventListenerImplementor sets it to the monitor.
			/// </summary>
			object sender;

			/// <summary>
			/// The base constructor receives a fresh Java instance of the generated class and owns
			/// its local reference. FinishCreateInstance then runs that class's ()V constructor.
			/// </summary>
			public IConnectivityEventListenerImplementor (object sender) : 
					base (
						global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/intercom/android/sdk/utilities/connectivity/NetworkConnectivityMonitor_ConnectivityEventListenerImplementor", "()V"),
						JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// A public field rather than an event; callers assign or combine delegates on it
			/// directly.
			/// </summary>
			public EventHandler? OnDisconnectHandler;
#pragma warning restore 0649

			public void OnDisconnect ()
			{
				// Copying to a local first means a handler cleared between the null check and the
				// call cannot cause a null invocation.
				var __h = OnDisconnectHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

#pragma warning disable 0649
			public EventHandler? OnReconnectHandler;
#pragma warning restore 0649

			public void OnReconnect ()
			{
				// Same copy-then-check pattern as OnDisconnect, for the reconnect handler.
				var __h = OnReconnectHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			internal static bool __IsEmpty (IConnectivityEventListenerImplementor value)
			{
				// True only when both handlers are null. For example, with OnDisconnectHandler set
				// and OnReconnectHandler null it returns false, because the adapter still has a
				// handler to raise.
				return value.OnDisconnectHandler == null && value.OnReconnectHandler == null;
			}
		}
	}
}
