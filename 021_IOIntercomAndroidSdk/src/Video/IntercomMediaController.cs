/*
 * Binds a Java MediaController subclass built from a Context and a toolbar, with one virtual
 * method that takes a float alpha. Calls flow both ways. A managed call to AnimateToolbarToAlpha
 * invokes the Java method over JNI. When Java calls animateToolbarToAlpha, the handler named in
 * its Register attribute routes the call through n_AnimateToolbarToAlpha_F to the managed virtual,
 * so a managed override receives it. The public constructor creates the Java object, and the
 * protected one only wraps an existing one.
 */
namespace IO.Intercom.Android.Sdk.Video
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/video/IntercomMediaController", DoNotGenerateAcw = true)]
    public class IntercomMediaController : global::Android.Widget.MediaController
    {
        /// <summary>
        /// Marshalling delegate, built on the first request by GetAnimateToolbarToAlpha_FHandler
        /// and reused for every later registration.
        /// </summary>
        static global::System.Delegate? cb_animateToolbarToAlpha_F;

        static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/video/IntercomMediaController", typeof(IntercomMediaController));

        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an already existing Java object without running any Java constructor.
        /// </summary>
        protected IntercomMediaController(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.video']/class[@name='IntercomMediaController']/constructor[@name='IntercomMediaController' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.intercom.android.sdk.views.IntercomToolbar']]"
        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Lio/intercom/android/sdk/views/IntercomToolbar;)V", "")]
        public unsafe IntercomMediaController(global::Android.Content.Context? context, IO.Intercom.Android.Sdk.Views.IntercomToolbar? intercomToolbar) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // The JNI constructor signature; StartCreateInstance and FinishCreateInstance both
            // look up the Java constructor by this exact string, so it must match the parameter
            // types.
            const string signature = "(Landroid/content/Context;Lio/intercom/android/sdk/views/IntercomToolbar;)V";

            // A nonzero Handle means this peer is already bound to a Java object, so creating a
            // second one is skipped.
            if (Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[2];
                args[0] = new Java.Interop.JniArgumentValue(context == null ? global::System.IntPtr.Zero : context.Handle);
                args[1] = new Java.Interop.JniArgumentValue(intercomToolbar == null ? global::System.IntPtr.Zero : intercomToolbar.Handle);
                // Construction is split in two. Start creates the Java object for the runtime type
                // GetType(), which may be a managed subclass. SetHandle then takes ownership of
                // the returned local reference. Finish completes the constructor call with the
                // same arguments.
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Both arguments stay reachable until the Java constructor has returned, so their
                // handles remain valid during the call.
                global::System.GC.KeepAlive(context);
                global::System.GC.KeepAlive(intercomToolbar);
            }
        }

        /// <summary>
        /// Returns the delegate that the runtime registers as the native body of
        /// animateToolbarToAlpha; the null check builds it only once.
        /// </summary>
        static global::System.Delegate GetAnimateToolbarToAlpha_FHandler()
        {
            if (cb_animateToolbarToAlpha_F == null)
                cb_animateToolbarToAlpha_F = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPF_V(n_AnimateToolbarToAlpha_F));
            return cb_animateToolbarToAlpha_F;
        }

        /// <summary>
        /// Entry point from Java. It finds the managed peer for the Java object without taking
        /// ownership of the reference, then calls the virtual method so that any managed override
        /// runs.
        /// </summary>
        static void n_AnimateToolbarToAlpha_F(nint jnienv, nint native__this, float alpha)
        {
            var self = Java.Lang.Object.GetObject<IntercomMediaController>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            self!.AnimateToolbarToAlpha(alpha);
        }

        [global::Android.Runtime.Register("animateToolbarToAlpha", "(F)V", "GetAnimateToolbarToAlpha_FHandler")]
        public virtual unsafe void AnimateToolbarToAlpha(float alpha)
        {
            // The float goes by value in one stack slot; no object handle is involved, so nothing
            // needs KeepAlive.
            Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
            args[0] = new Java.Interop.JniArgumentValue(alpha);
            // When the runtime type is a managed subclass, this call is made non-virtually to the
            // Java method. This stops an override that calls base from looping back into itself.
            _members.InstanceMethods.InvokeVirtualVoidMethod("animateToolbarToAlpha.(F)V", this, args);
        }
    }
}
