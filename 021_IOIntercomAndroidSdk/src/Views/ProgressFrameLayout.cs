/*
 * Wraps a Java frame-layout view so C# can construct it and can both call and override four upload
 * notifications: a percentage notice, start, stop and smooth end. Calls made from C# go through
 * the shared peer members to the Java method, which is found by name and JNI signature. Calls made
 * from Java into a managed subclass come back through the static n_ callbacks; each one looks up
 * the managed peer for the Java object and calls its virtual method. The cb_ fields cache the
 * delegates that the runtime requests through the handler names given in each Register attribute.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Interop;
using System;

namespace IO.Intercom.Android.Sdk.Views
{
    [Register("io/intercom/android/sdk/views/ProgressFrameLayout", DoNotGenerateAcw = true)]
    public class ProgressFrameLayout : FrameLayout
    {
        /// <summary>
        /// One instance per type; it maps the Java class name to this managed type for every JNI
        /// call in the file.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/views/ProgressFrameLayout", typeof(ProgressFrameLayout));

        /// <summary>
        /// Each field stays null until the runtime first asks for its handler, and later requests
        /// reuse the same delegate.
        /// </summary>
        static Delegate cb_uploadNotice_B;
        static Delegate cb_uploadSmoothEnd;
        static Delegate cb_uploadStarted;
        static Delegate cb_uploadStopped;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java view for the runtime, for example when Java hands this layout
        /// back to C#.
        /// </summary>
        protected ProgressFrameLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe ProgressFrameLayout(Context context)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The descriptor means one Context argument and a void return, and it must match the
            // Java constructor exactly.
            const string signature = "(Landroid/content/Context;)V";

            // The handle is already set when Java constructed the object and the runtime is
            // activating this peer, so nothing more is created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// This is the form used when the layout is inflated from XML. A null attrs is sent to Java
        /// as a null reference.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe ProgressFrameLayout(Context context, IAttributeSet attrs)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : attrs.Handle);
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Both arguments stay alive until the Java constructor has returned.
                GC.KeepAlive(context);
                GC.KeepAlive(attrs);
            }
        }

        /// <summary>
        /// Named in UploadNotice's Register attribute. The runtime calls it when binding a subclass
        /// that overrides the method, and it wraps n_UploadNotice_B in a delegate with a
        /// native-callable signature.
        /// </summary>
        static Delegate GetUploadNotice_BHandler()
        {
            if (cb_uploadNotice_B == null)
                cb_uploadNotice_B = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPB_V(n_UploadNotice_B));
            return cb_uploadNotice_B;
        }

        /// <summary>
        /// Java calls this method. DoNotTransfer means the lookup borrows the caller's reference
        /// and doesn't take it over; the call then goes to the virtual method, so a subclass
        /// override runs.
        /// </summary>
        static void n_UploadNotice_B(IntPtr jnienv, IntPtr native__this, sbyte percentUploaded)
        {
            var self = Java.Lang.Object.GetObject<ProgressFrameLayout>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.UploadNotice(percentUploaded);
        }

        /// <summary>
        /// A Java byte maps to sbyte, whose range is -128 to 127, so a percentage from 0 to 100
        /// fits; for example, 75 reaches Java as byte 75.
        /// </summary>
        [Register("uploadNotice", "(B)V", "GetUploadNotice_BHandler")]
        public virtual unsafe void UploadNotice(sbyte percentUploaded)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(percentUploaded);
            // The value is placed directly in the argument slot, so there is no handle to keep
            // alive and no try/finally is needed.
            _members.InstanceMethods.InvokeVirtualVoidMethod("uploadNotice.(B)V", this, args);
        }

        static Delegate GetUploadSmoothEndHandler()
        {
            if (cb_uploadSmoothEnd == null)
                cb_uploadSmoothEnd = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_UploadSmoothEnd));
            return cb_uploadSmoothEnd;
        }

        static void n_UploadSmoothEnd(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<ProgressFrameLayout>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.UploadSmoothEnd();
        }

        [Register("uploadSmoothEnd", "()V", "GetUploadSmoothEndHandler")]
        public virtual unsafe void UploadSmoothEnd()
        {
            // The argument pointer is null because the Java method takes no parameters.
            _members.InstanceMethods.InvokeVirtualVoidMethod("uploadSmoothEnd.()V", this, null);
        }

        static Delegate GetUploadStartedHandler()
        {
            if (cb_uploadStarted == null)
                cb_uploadStarted = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_UploadStarted));
            return cb_uploadStarted;
        }

        static void n_UploadStarted(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<ProgressFrameLayout>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.UploadStarted();
        }

        [Register("uploadStarted", "()V", "GetUploadStartedHandler")]
        public virtual unsafe void UploadStarted()
        {
            // Resolved by the name and signature "uploadStarted.()V"; no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("uploadStarted.()V", this, null);
        }

        static Delegate GetUploadStoppedHandler()
        {
            if (cb_uploadStopped == null)
                cb_uploadStopped = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_UploadStopped));
            return cb_uploadStopped;
        }

        static void n_UploadStopped(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<ProgressFrameLayout>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.UploadStopped();
        }

        [Register("uploadStopped", "()V", "GetUploadStoppedHandler")]
        public virtual unsafe void UploadStopped()
        {
            // Same no-argument pattern; the n_UploadStopped callback above leads here for
            // Java-initiated calls.
            _members.InstanceMethods.InvokeVirtualVoidMethod("uploadStopped.()V", this, null);
        }
    }
}
