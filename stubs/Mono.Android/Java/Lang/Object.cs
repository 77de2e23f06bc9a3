// Stand-in for Java.Lang.Object (Mono.Android): the managed peer base of every bound Java type.
// There is no Java side here, so the handle stays zero unless a caller sets one; a set handle maps back to its peer.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IJavaPeerable
    {
        static readonly Dictionary<IntPtr, WeakReference<object>> peers = new Dictionary<IntPtr, WeakReference<object>>();

        public Object() { }
        public Object(IntPtr handle, JniHandleOwnership transfer) { SetHandle(handle, transfer); }

        public IntPtr Handle { get; private set; }
        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            Register(value, this);
        }

        internal static void Register(IntPtr handle, object peer)
        {
            if (handle == IntPtr.Zero) return;
            lock (peers) peers[handle] = new WeakReference<object>(peer);
        }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            if (handle == IntPtr.Zero) return null;
            lock (peers)
                return peers.TryGetValue(handle, out var w) && w.TryGetTarget(out var o) ? o as T : null;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => GetObject<T>(handle, transfer);

        public static T GetObject<T>(JniObjectReference reference, JniHandleOwnership transfer) where T : class => GetObject<T>(reference.Handle, transfer);
    }

    public class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
