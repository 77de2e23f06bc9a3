/*
 * Exposes a Java utility class to C# through JNI: every call is forwarded by name and JNI
 * signature through the shared _members lookup. A Context goes in as its raw handle, and a float
 * comes back from the static Java method. The constructors either wrap an existing Java object or
 * create a new one.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace IO.Intercom.Android.Sdk.Utilities
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/utilities/SystemSettings", DoNotGenerateAcw = true)]
    public class SystemSettings : global::Java.Lang.Object
    {


        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// The runtime compares an instance against this class and type to tell this bound class
        /// from a managed subclass of it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the JNI reference it is given.
        /// </summary>
        protected SystemSettings(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe SystemSettings() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle can already be set when Java created the object and the runtime is building
            // its managed peer, so no second Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            // The object is allocated, its handle is set, and then the "()V" constructor runs, so
            // the peer owns the new local reference before the Java constructor executes.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Register("getTransitionScale", "(Landroid/content/Context;)F", "")]
        public static unsafe float GetTransitionScale(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                var __rm = _members.StaticMethods.InvokeSingleMethod("getTransitionScale.(Landroid/content/Context;)F", __args);
                return __rm;
            }
            finally
            {
                // Keeps the managed context wrapper reachable until the Java call returns, so its
                // handle cannot be released mid-call.
                global::System.GC.KeepAlive(context);
            }
        }

        static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/utilities/SystemSettings", typeof(SystemSettings));
    }
}
