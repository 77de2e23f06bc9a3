/*
 * Binds a Java RecyclerView view holder built from an item view and a TimeFormatter. The public
 * constructor passes both handles to the Java constructor through JNI and binds the new Java
 * object to this peer. The protected constructor only wraps a Java object that already exists.
 */
namespace IO.Intercom.Android.Sdk.Views.Holder
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/views/holder/TimeStampViewHolder", DoNotGenerateAcw = true)]
    public class TimeStampViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
    {
        static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/views/holder/TimeStampViewHolder", typeof(TimeStampViewHolder));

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
        /// Wraps an existing Java holder; transfer controls ownership of the reference.
        /// </summary>
        protected TimeStampViewHolder(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.views.holder']/class[@name='TimeStampViewHolder']/constructor[@name='TimeStampViewHolder' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='io.intercom.android.sdk.utilities.TimeFormatter']]"
        [global::Android.Runtime.Register(".ctor", "(Landroid/view/View;Lio/intercom/android/sdk/utilities/TimeFormatter;)V", "")]
        public unsafe TimeStampViewHolder(global::Android.Views.View? itemView, IO.Intercom.Android.Sdk.Utilities.TimeFormatter? timeFormatter) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Must match the two-argument Java constructor exactly, since Start and Finish both
            // resolve it from this string.
            const string signature = "(Landroid/view/View;Lio/intercom/android/sdk/utilities/TimeFormatter;)V";

            // Creation is skipped when this peer is already bound to a Java object.
            if (Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                // Two stack slots in signature order: the view first, then the formatter; either
                // one may be null.
                Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[2];
                args[0] = new Java.Interop.JniArgumentValue(itemView == null ? global::System.IntPtr.Zero : itemView.Handle);
                args[1] = new Java.Interop.JniArgumentValue(timeFormatter == null ? global::System.IntPtr.Zero : timeFormatter.Handle);
                // Start creates the object for GetType(), SetHandle takes ownership of the
                // returned local reference, and Finish runs the constructor with the same
                // arguments.
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Both arguments stay reachable until the JNI constructor call has returned, so
                // their handles remain valid throughout.
                global::System.GC.KeepAlive(itemView);
                global::System.GC.KeepAlive(timeFormatter);
            }
        }
    }
}
