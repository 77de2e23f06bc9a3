/*
 * Exposes a Java ContextWrapper subclass to managed code through one static call that passes a
 * Context across JNI and wraps the Java object it returns. A single peer-members table, built once
 * for the Java class, supplies both the class handle and the method lookup used by every member.
 * The protected handle constructor lets the runtime wrap an existing Java instance instead of
 * creating one.
 */
namespace IO.Intercom.Android.Sdk.Video
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/video/AudioServiceContext", DoNotGenerateAcw = true)]
    public class AudioServiceContext : global::Android.Content.ContextWrapper
    {
        /// <summary>
        /// Resolves the Java class by its JNI name and caches member lookups; the overrides below
        /// and PreventLeakOf all read from it.
        /// </summary>
        static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/video/AudioServiceContext", typeof(AudioServiceContext));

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
        /// Wraps an existing Java object; transfer tells this peer whether it takes ownership of
        /// the JNI reference.
        /// </summary>
        protected AudioServiceContext(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [global::Android.Runtime.Register("preventLeakOf", "(Landroid/content/Context;)Landroid/content/ContextWrapper;", "")]
        public static unsafe global::Android.Content.ContextWrapper? PreventLeakOf(global::Android.Content.Context? @base)
        {
            try
            {
                // One stack slot, matching the single Context parameter in the JNI signature; a
                // null base is sent as a null JNI reference.
                Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
                args[0] = new Java.Interop.JniArgumentValue(@base == null ? global::System.IntPtr.Zero : @base.Handle);
                var result = _members.StaticMethods.InvokeObjectMethod("preventLeakOf.(Landroid/content/Context;)Landroid/content/ContextWrapper;", args);
                // TransferLocalRef hands the returned local reference to the wrapper, which then
                // owns and releases it.
                return Java.Lang.Object.GetObject<global::Android.Content.ContextWrapper>(result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the managed Context reachable until the JNI call returns, so its handle is
                // not released mid-call.
                global::System.GC.KeepAlive(@base);
            }
        }
    }
}
