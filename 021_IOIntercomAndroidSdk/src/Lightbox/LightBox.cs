/*
 * Binds three Java types from the lightbox package to C#. The invoker class wraps any Java object
 * that implements LightBoxListener but has no managed peer; it calls closeLightBox by looking the
 * method up on that object's own class. LightBoxActivity is an activity that implements the
 * listener itself, with the same two-way dispatch: CloseLightBox calls into Java, and
 * n_CloseLightBox carries Java's calls into managed overrides. The static ImageIntent hands its
 * arguments to Java to build an Intent. LightBoxImageView exposes the image view's two view
 * constructors.
 */
using Android.Content;
using Android.Runtime;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Java.Interop;
using System;

namespace IO.Intercom.Android.Sdk.Lightbox
{
	[Register ("io/intercom/android/sdk/lightbox/LightBoxListener", DoNotGenerateAcw=true)]
	internal class ILightBoxListenerInvoker : Java.Lang.Object, ILightBoxListener
	{
		/// <summary>
		/// java_class_ref is the interface's class, used only by Validate; the instance field
		/// class_ref is the wrapped object's concrete class, kept as a global reference.
		/// </summary>
		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;
		IntPtr class_ref;

		public override JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Reports the concrete class rather than the interface, so the threshold matches the real
		/// Java type.
		/// </summary>
		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Returns the existing managed peer for the handle, or a new wrapper, through the
		/// runtime's object lookup.
		/// </summary>
		public static ILightBoxListener GetObject(IntPtr handle, JniHandleOwnership transfer) => Java.Lang.Object.GetObject<ILightBoxListener>(handle, transfer);

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong Java type throws
		/// InvalidCastException before the wrapper takes ownership. The message names the object's
		/// actual Java class.
		/// </summary>
		static IntPtr Validate(IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'io.intercom.android.sdk.lightbox.LightBoxListener'.");
			return handle;
		}

		/// <summary>
		/// Releases the global class reference; zeroing it afterwards means a repeated Dispose does
		/// not delete it twice.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef(this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose(disposing);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/lightbox/LightBoxListener", typeof (ILightBoxListenerInvoker));

		public ILightBoxListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lives only in the current JNI frame.
			// It is promoted to a global reference so the wrapper can keep it, and the local copy
			// is then deleted so it does not fill the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_closeLightBox;
		#pragma warning disable 0169
		static Delegate GetCloseLightBoxHandler ()
		{
			if (cb_closeLightBox == null)
				cb_closeLightBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CloseLightBox);
			return cb_closeLightBox;
		}

		static void n_CloseLightBox (IntPtr jnienv, IntPtr native__this)
		{
			// The peer is resolved as ILightBoxListener, so either a managed implementation or
			// another invoker receives the call.
			Java.Lang.Object.GetObject<ILightBoxListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CloseLightBox ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Caches the method ID after the first lookup, so later calls skip GetMethodID.
		/// </summary>
		IntPtr id_closeLightBox;
		public void CloseLightBox ()
		{
			// The lookup runs against the object's concrete class held in class_ref, not against
			// the interface.
			if (id_closeLightBox == IntPtr.Zero)
				id_closeLightBox = JNIEnv.GetMethodID (class_ref, "closeLightBox", "()V");
			JNIEnv.CallVoidMethod (Handle, id_closeLightBox);
		}
	}

	[Register("io/intercom/android/sdk/lightbox/LightBoxActivity", DoNotGenerateAcw=true)]
	public class LightBoxActivity : AppCompatActivity, ILightBoxListener
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.lightbox']/class[@name='LightBoxActivity']/field[@name='TRANSITION_KEY']"
		[Register ("TRANSITION_KEY")]
		public const string TransitionKey = (string) "lightbox_image";
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected LightBoxActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.lightbox']/class[@name='LightBoxActivity']/constructor[@name='LightBoxActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LightBoxActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, for example when Java built
			// the activity and the runtime is creating its peer.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// A separate cache from the invoker's, serving managed subclasses of the activity that
		/// override closeLightBox.
		/// </summary>
		static Delegate cb_closeLightBox;
		#pragma warning disable 0169
		static Delegate GetCloseLightBoxHandler ()
		{
			if (cb_closeLightBox == null)
				cb_closeLightBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CloseLightBox);
			return cb_closeLightBox;
		}

		static void n_CloseLightBox (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<LightBoxActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CloseLightBox ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.lightbox']/class[@name='LightBoxActivity']/method[@name='closeLightBox' and count(parameter)=0]"
		[Register ("closeLightBox", "()V", "GetCloseLightBoxHandler")]
		public virtual unsafe void CloseLightBox ()
		{
			const string __id = "closeLightBox.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.lightbox']/class[@name='LightBoxActivity']/method[@name='imageIntent' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("imageIntent", "(Landroid/content/Context;Ljava/lang/String;Z)Landroid/content/Intent;", "")]
		public static unsafe global::Android.Content.Intent ImageIntent (global::Android.Content.Context context, string url, bool fullScreen)
		{
			// NewString creates a local Java string; the finally block deletes it whether or not
			// the Java call throws.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null context is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_url);
				__args [2] = new JniArgumentValue (fullScreen);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("imageIntent.(Landroid/content/Context;Ljava/lang/String;Z)Landroid/content/Intent;", __args);
				// TransferLocalRef gives the returned local reference to the new Intent wrapper,
				// so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				// Keeps context reachable until the static call has returned, so its handle stays
				// valid throughout.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// "new" hides the _members of the base AppCompatActivity so lookups use this class's Java
		/// type.
		/// </summary>
		static readonly new JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/lightbox/LightBoxActivity", typeof (LightBoxActivity));
	}

	[Register ("io/intercom/android/sdk/lightbox/LightBoxImageView", DoNotGenerateAcw=true)]
	public class LightBoxImageView : AppCompatImageView
	{
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected LightBoxImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.lightbox']/class[@name='LightBoxImageView']/constructor[@name='LightBoxImageView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe LightBoxImageView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation if a Java view is already attached to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context becomes a null Java reference; the first argument slot is filled
				// before the Java constructor runs.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance receives the same arguments as the start call so the
				// matching constructor signature is run.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.lightbox']/class[@name='LightBoxImageView']/constructor[@name='LightBoxImageView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe LightBoxImageView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
				// A null attrs is passed as a null reference, selecting no attribute set on the
				// Java side.
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((Java.Lang.Object) attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Both arguments stay reachable until construction has finished, so neither handle
				// is released while Java is reading it.
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		/// <summary>
		/// "new" hides the base image view's _members so this class's Java type is used for
		/// construction and class_ref.
		/// </summary>
		static readonly new JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/lightbox/LightBoxImageView", typeof (LightBoxImageView));
	}
}
