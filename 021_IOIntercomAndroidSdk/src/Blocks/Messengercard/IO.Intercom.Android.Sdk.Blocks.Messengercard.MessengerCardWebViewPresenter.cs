/*
 * Wraps a Java presenter class that has two calls: a static factory that builds a card web view
 * for a context, and an instance setUpWebView call. The factory goes straight through the
 * static-method table and cannot be overridden from managed code. setUpWebView can be overridden,
 * and Java reaches a managed override through n_SetUpWebView, using the cached delegate from
 * GetSetUpWebViewHandler. No state is kept beyond the shared _members lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

	namespace IO.Intercom.Android.Sdk.Blocks.Messengercard {
		[Register ("io/intercom/android/sdk/blocks/messengercard/MessengerCardWebViewPresenter", DoNotGenerateAcw=true)]
		public class MessengerCardWebViewPresenter : global::Java.Lang.Object
		{
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/messengercard/MessengerCardWebViewPresenter", typeof (MessengerCardWebViewPresenter));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// Only used to wrap an existing Java object; transfer decides who releases
			/// javaReference.
			/// </summary>
			protected MessengerCardWebViewPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks.messengercard']/class[@name='MessengerCardWebViewPresenter']/method[@name='createCardWebView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register ("createCardWebView", "(Landroid/content/Context;)Lio/intercom/android/sdk/blocks/messengercard/CardWebView;", "")]
			public static unsafe global::IO.Intercom.Android.Sdk.Blocks.Messengercard.CardWebView CreateCardWebView (global::Android.Content.Context context)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null context is passed to Java as null. The result is wrapped with
					// TransferLocalRef, so the new wrapper owns the returned reference.
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("createCardWebView.(Landroid/content/Context;)Lio/intercom/android/sdk/blocks/messengercard/CardWebView;", __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Messengercard.CardWebView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the context wrapper alive until the static call returns.
					GC.KeepAlive (context);
				}
			}

			static Delegate cb_setUpWebView;
#pragma warning disable 0169
			/// <summary>
			/// The delegate is created on the first request and reused after that. The runtime
			/// finds this method by the name given in the Register on SetUpWebView.
			/// </summary>
			static Delegate GetSetUpWebViewHandler ()
			{
				if (cb_setUpWebView == null)
					cb_setUpWebView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetUpWebView);
				return cb_setUpWebView;
			}

			static void n_SetUpWebView (IntPtr jnienv, IntPtr native__this)
			{
				// Unwraps the Java this without taking over its reference, then calls the virtual
				// method so that a managed override runs.
				global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Messengercard.MessengerCardWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetUpWebView ();
			}
#pragma warning restore 0169

			[Register ("setUpWebView", "()V", "GetSetUpWebViewHandler")]
			public virtual unsafe void SetUpWebView ()
			{
				const string __id = "setUpWebView.()V";
				// The Java method has no arguments, so null is passed instead of an argument
				// array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

		}
	}

#pragma warning restore 1591
