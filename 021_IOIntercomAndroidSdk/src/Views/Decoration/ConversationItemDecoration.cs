/*
 * Gives managed code a typed wrapper for a Java RecyclerView item decoration. It declares no
 * callable members of its own, so all behaviour comes from ItemDecoration. Instances come only
 * from wrapping an existing Java object through the handle constructor.
 */
namespace IO.Intercom.Android.Sdk.Views.Decoration
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/views/decoration/ConversationItemDecoration", DoNotGenerateAcw = true)]
    public class ConversationItemDecoration : AndroidX.RecyclerView.Widget.RecyclerView.ItemDecoration
    {
        /// <summary>
        /// Binds this wrapper to its Java class by JNI name; ThresholdClass and ThresholdType read
        /// from it, so base-class calls know where this type's own Java class begins.
        /// </summary>
        static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/views/decoration/ConversationItemDecoration", typeof(ConversationItemDecoration));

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
        /// Used by the runtime to wrap a Java instance; transfer decides ownership of the
        /// reference.
        /// </summary>
        protected ConversationItemDecoration(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
