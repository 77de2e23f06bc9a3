/*
 * Binds a Java RecyclerView item decoration built from a Context and a list of cards. The public
 * constructor first converts the managed list to a Java list. It then creates the Java object
 * through JNI and finally deletes the temporary list reference. The protected constructor instead
 * wraps a Java object that already exists.
 */
namespace IO.Intercom.Android.Sdk.Views.Decoration
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/views/decoration/HomeItemDecoration", DoNotGenerateAcw = true)]
    public class HomeItemDecoration : AndroidX.RecyclerView.Widget.RecyclerView.ItemDecoration
    {
        static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/views/decoration/HomeItemDecoration", typeof(HomeItemDecoration));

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

        protected HomeItemDecoration(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.views.decoration']/class[@name='HomeItemDecoration']/constructor[@name='HomeItemDecoration' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.List']]"
        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Ljava/util/List;)V", "")]
        public unsafe HomeItemDecoration(global::Android.Content.Context? context, global::System.Collections.Generic.IList<Java.Lang.Object?>? cards) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Must match the Java constructor exactly, since both creation steps look it up by
            // this string.
            const string signature = "(Landroid/content/Context;Ljava/util/List;)V";

            // Skips creation when this peer is already bound to a Java object.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // Converts cards to a Java list and returns a local JNI reference owned here; a null
            // list becomes a null reference. It is made before the try so that the finally can
            // delete it.
            nint nativeCards = global::Android.Runtime.JavaList<Java.Lang.Object>.ToLocalJniHandle(cards);
            try
            {
                Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[2];
                args[0] = new Java.Interop.JniArgumentValue(context == null ? global::System.IntPtr.Zero : context.Handle);
                args[1] = new Java.Interop.JniArgumentValue(nativeCards);
                // Start creates the Java object for GetType(), SetHandle takes ownership of the
                // reference, and Finish runs the constructor with the same arguments.
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Once the constructor call is over, this local reference is no longer needed.
                // Deleting it stops repeated construction on one thread from filling the JNI local
                // reference table.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeCards);
                global::System.GC.KeepAlive(context);
                // Keeps the managed list reachable until the conversion and the call are done.
                global::System.GC.KeepAlive(cards);
            }
        }
    }
}
