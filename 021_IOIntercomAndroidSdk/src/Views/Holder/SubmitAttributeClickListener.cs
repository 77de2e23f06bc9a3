/*
 * Binds a Java object that implements Android's View.OnClickListener, so it can be passed wherever
 * a managed IOnClickListener is expected. OnClick invokes the Java onClick over JNI. The
 * registered handler routes Java's onClick calls back to OnClick, so a managed override is used.
 * Only the handle constructor exists, so instances wrap Java objects made elsewhere.
 */
namespace IO.Intercom.Android.Sdk.Views.Holder
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/views/holder/SubmitAttributeClickListener", DoNotGenerateAcw = true)]
    public class SubmitAttributeClickListener : Java.Lang.Object, global::Android.Views.View.IOnClickListener
    {
        /// <summary>
        /// Built once by the getter below and reused for every registration of onClick.
        /// </summary>
        static global::System.Delegate? cb_onClick_Landroid_view_View_;

        static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/views/holder/SubmitAttributeClickListener", typeof(SubmitAttributeClickListener));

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
        /// Wraps a Java listener that already exists; transfer sets ownership of the reference.
        /// </summary>
        protected SubmitAttributeClickListener(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        static global::System.Delegate GetOnClick_Landroid_view_View_Handler()
        {
            if (cb_onClick_Landroid_view_View_ == null)
                cb_onClick_Landroid_view_View_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnClick_Landroid_view_View_));
            return cb_onClick_Landroid_view_View_;
        }

        /// <summary>
        /// Called from Java; it wraps both objects without owning their references, then calls the
        /// virtual so that a subclass override runs.
        /// </summary>
        static void n_OnClick_Landroid_view_View_(nint jnienv, nint native__this, nint native_view)
        {
            var self = Java.Lang.Object.GetObject<SubmitAttributeClickListener>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var view = Java.Lang.Object.GetObject<global::Android.Views.View>(native_view, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            self!.OnClick(view);
        }

        [global::Android.Runtime.Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
        public virtual unsafe void OnClick(global::Android.Views.View? view)
        {
            try
            {
                Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
                // A null view is passed to Java as a null reference.
                args[0] = new Java.Interop.JniArgumentValue(view == null ? global::System.IntPtr.Zero : view.Handle);
                // For a managed subclass, this reaches the Java onClick non-virtually, so an
                // override that calls base does not loop.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onClick.(Landroid/view/View;)V", this, args);
            }
            finally
            {
                // Keeps the view reachable until the Java call finishes.
                global::System.GC.KeepAlive(view);
            }
        }
    }
}
