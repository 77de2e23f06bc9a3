/*
 * Binds Java's LinkOpeningButtonClickListener, which implements the button-click listener
 * interface, exposing onButtonClicked and shouldHandleClicks. Each managed method invokes its Java
 * method virtually through the shared peer members. Each also has a lazily cached static callback
 * through which Java calls reach the managed virtual method. OnButtonClicked sends the view handle
 * and a Java copy of the URL and deletes the copy afterwards; ShouldHandleClicks sends no
 * arguments and returns the Java boolean.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='LinkOpeningButtonClickListener']"
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/blocks/LinkOpeningButtonClickListener", DoNotGenerateAcw=true)]
	public class LinkOpeningButtonClickListener : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Blocks.IButtonClickListener {

		/// <summary>
		/// Peer metadata for this Java class, used by class_ref, ThresholdClass and both method
		/// invocations.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/LinkOpeningButtonClickListener", typeof (LinkOpeningButtonClickListener));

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

		/// <summary>
		/// Wraps an existing Java instance; transfer decides whether the reference now belongs to
		/// the wrapper.
		/// </summary>
		protected LinkOpeningButtonClickListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_onButtonClicked_Landroid_view_View_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Created once and cached; the name matches the connector in the Register attribute on
		/// OnButtonClicked.
		/// </summary>
		static Delegate GetOnButtonClicked_Landroid_view_View_Ljava_lang_String_Handler ()
		{
			if (cb_onButtonClicked_Landroid_view_View_Ljava_lang_String_ == null)
				cb_onButtonClicked_Landroid_view_View_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnButtonClicked_Landroid_view_View_Ljava_lang_String_);
			return cb_onButtonClicked_Landroid_view_View_Ljava_lang_String_;
		}

		/// <summary>
		/// Java's view and URL references are wrapped without taking ownership before the virtual
		/// managed method is called.
		/// </summary>
		static void n_OnButtonClicked_Landroid_view_View_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_url)
		{
			global::IO.Intercom.Android.Sdk.Blocks.LinkOpeningButtonClickListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.LinkOpeningButtonClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			__this.OnButtonClicked (view, url);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("onButtonClicked", "(Landroid/view/View;Ljava/lang/String;)V", "GetOnButtonClicked_Landroid_view_View_Ljava_lang_String_Handler")]
		public virtual unsafe void OnButtonClicked (global::Android.Views.View view, string url)
		{
			// The URL copy is a Java local reference made before the try, so the finally block
			// always deletes it.
			global::System.IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null view is passed as a null handle.
				__args [0] = new JniArgumentValue ((object) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JniArgumentValue (native_url);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onButtonClicked.(Landroid/view/View;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
				// Keeps the view wrapper alive until Java returns, so its handle is not released
				// mid-call.
				GC.KeepAlive (view);
			}
		}

		static Delegate cb_shouldHandleClicks;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the click handler, for the no-argument boolean method.
		/// </summary>
		static Delegate GetShouldHandleClicksHandler ()
		{
			if (cb_shouldHandleClicks == null)
				cb_shouldHandleClicks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldHandleClicks);
			return cb_shouldHandleClicks;
		}

		/// <summary>
		/// Java passes only the receiver; the managed result is returned as the JNI boolean.
		/// </summary>
		static bool n_ShouldHandleClicks (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.LinkOpeningButtonClickListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.LinkOpeningButtonClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldHandleClicks ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("shouldHandleClicks", "()Z", "GetShouldHandleClicksHandler")]
		public virtual unsafe bool ShouldHandleClicks ()
		{
			// Passes null for the argument array because the signature takes no parameters, and
			// invokes virtually so any override decides the answer.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("shouldHandleClicks.()Z", this, null);
		}

	}
}
