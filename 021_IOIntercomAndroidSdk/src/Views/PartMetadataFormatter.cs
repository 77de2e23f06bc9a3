/*
 * Exposes a Java formatter class to C# as a managed peer, and the only operation it offers is
 * construction from a TimeFormatter. The static peer-members object ties the Java class name to
 * this managed type, so every property and the constructor share one class lookup. Construction
 * runs in two JNI steps: first allocation, then the Java constructor call, with the new handle
 * attached to this peer in between.
 */
using Android.Runtime;
using IO.Intercom.Android.Sdk.Utilities;
using Java.Interop;
using Java.Lang;

namespace IO.Intercom.Android.Sdk.Views
{
    [Register("io/intercom/android/sdk/views/PartMetadataFormatter", DoNotGenerateAcw = true)]
    public class PartMetadataFormatter : Object
    {
        /// <summary>
        /// Built once per type. It holds the Java class reference and the method lookups that every
        /// member below goes through.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/views/PartMetadataFormatter", typeof(PartMetadataFormatter));

        internal static global::System.IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report this binding's Java class and managed type to
        /// the binding runtime, which uses them when deciding how to dispatch calls made on
        /// subclasses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists; transfer
        /// says whether the peer takes over the reference.
        /// </summary>
        protected PartMetadataFormatter(global::System.IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lio/intercom/android/sdk/utilities/TimeFormatter;)V", "")]
        public unsafe PartMetadataFormatter(TimeFormatter timeFormatter)
            : base(global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Lio/intercom/android/sdk/utilities/TimeFormatter;)V";

            // A nonzero handle here means the Java side is already building this object and
            // created the managed peer itself, so no second Java instance is made.
            if (Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null formatter is passed to Java as a null reference.
                args[0] = new JniArgumentValue(timeFormatter == null ? global::System.IntPtr.Zero : timeFormatter.Handle);
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                // The peer takes ownership of the local reference before the Java constructor
                // runs, so FinishCreateInstance can call it on a live handle.
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Keeps the argument reachable until the JNI call that uses its handle has
                // returned.
                global::System.GC.KeepAlive(timeFormatter);
            }
        }
    }
}
