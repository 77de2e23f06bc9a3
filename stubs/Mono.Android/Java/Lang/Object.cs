// Stand-in for Java.Lang.Object (Mono.Android): the managed peer base of every bound Java type.
// There is no Java side here, so the handle stays zero.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Object() { }
        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { Handle = handle; }
        public IntPtr Handle { get; protected set; }
        public virtual void Dispose() { }
    }
}
