/*
 * Gives C# one static entry point into a Java class: ReadHostFromManifest sends a Context handle
 * to the Java method of the same name and copies the string it returns. The class is sealed and
 * its constructor internal, so it cannot be subclassed and carries no callback handlers.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace IO.Intercom.Android.Sdk.Utilities
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/utilities/UtilsKt", DoNotGenerateAcw = true)]
    public sealed class UtilsKt : global::Java.Lang.Object
    {
        [Register("readHostFromManifest", "(Landroid/content/Context;)Ljava/lang/String;", "")]
        public static unsafe string ReadHostFromManifest(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null context is sent as a null Java reference instead of being rejected here.
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("readHostFromManifest.(Landroid/content/Context;)Ljava/lang/String;", __args);
                // The local reference is released after the copy; a null Java string comes back as
                // null.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Holds the context wrapper alive until the call returns, so its handle stays
                // valid during it.
                GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Member cache for the Java class; every member here resolves through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/utilities/UtilsKt", typeof(UtilsKt));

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
        /// Only the runtime or this assembly can wrap an existing Java object of this class.
        /// </summary>
        internal UtilsKt(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
