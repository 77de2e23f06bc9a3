/*
 * Binds a Java RecyclerView view holder built from a single item view. The public constructor
 * creates the Java object through JNI with that view. The protected one wraps an existing Java
 * object instead, and no other members are declared.
 */
namespace IO.Intercom.Android.Sdk.Views.Holder
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/views/holder/TemporaryExpectationsViewHolder", DoNotGenerateAcw = true)]
    public class TemporaryExpectationsViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
    {
        static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/views/holder/TemporaryExpectationsViewHolder", typeof(TemporaryExpectationsViewHolder));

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
        /// Used by the runtime to wrap an existing Java instance without running a Java
        /// constructor.
        /// </summary>
        protected TemporaryExpectationsViewHolder(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.views.holder']/class[@name='TemporaryExpectationsViewHolder']/constructor[@name='TemporaryExpectationsViewHolder' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
        [global::Android.Runtime.Register(".ctor", "(Landroid/view/View;)V", "")]
        public unsafe TemporaryExpectationsViewHolder(global::Android.Views.View? itemView) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // The JNI signature of the one-View constructor; both creation steps look it up by
            // this string.
            const string signature = "(Landroid/view/View;)V";

            // A nonzero Handle means this peer already has its Java object, so no second one is
            // made.
            if (Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                // A null itemView is passed as a null JNI reference.
                Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
                args[0] = new Java.Interop.JniArgumentValue(itemView == null ? global::System.IntPtr.Zero : itemView.Handle);
                // Start creates the Java object for the runtime type GetType(). SetHandle takes
                // ownership of its local reference before Finish completes the constructor call.
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Keeps itemView reachable until the Java constructor has returned.
                global::System.GC.KeepAlive(itemView);
            }
        }
    }
}
