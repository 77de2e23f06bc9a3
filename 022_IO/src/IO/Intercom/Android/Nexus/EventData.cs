// The Nexus SDK's own binding types that the rest of this folder names and no file held: the EventData peer
// (io/intercom/android/nexus/EventData) and the args of the NexusListener notifyEvent event.
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Nexus
{
    [Register("io/intercom/android/nexus/EventData", DoNotGenerateAcw = true)]
    public class EventData : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/nexus/EventData", typeof(EventData));

        public override JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override Type ThresholdType => _members.ManagedPeerType;

        protected EventData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class NotifyEventEventArgs : EventArgs
    {
        public NotifyEventEventArgs(NexusEvent p0) { P0 = p0; }

        public NexusEvent P0 { get; }
    }
}
