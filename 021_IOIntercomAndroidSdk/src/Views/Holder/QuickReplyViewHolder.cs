/*
 * Typed wrapper for a Java subclass of PartViewHolder. It adds no members, so click, long click
 * and expand are the inherited ones. The overrides below make the runtime treat this class's own
 * Java class as the threshold.
 */
namespace IO.Intercom.Android.Sdk.Views.Holder
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/views/holder/QuickReplyViewHolder", DoNotGenerateAcw = true)]
    public class QuickReplyViewHolder : PartViewHolder
    {
        /// <summary>
        /// A peer table separate from the base class's, so JniPeerMembers and ThresholdClass report
        /// the subclass's Java class and not PartViewHolder's.
        /// </summary>
        static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/views/holder/QuickReplyViewHolder", typeof(QuickReplyViewHolder));

        /// <summary>
        /// new hides the base class_ref so that each class exposes the handle of its own Java
        /// class.
        /// </summary>
        internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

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
        /// Wraps an existing Java object; no way to create a new one is declared.
        /// </summary>
        protected QuickReplyViewHolder(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
