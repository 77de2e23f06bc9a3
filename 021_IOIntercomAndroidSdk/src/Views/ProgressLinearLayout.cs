/*
 * Wraps a Java linear-layout view so C# can construct it, attach an attachment icon and an upload
 * progress bar, and drive the same upload notifications: percentage notice, start, stop and smooth
 * end. Each Java method has three parts: a public virtual method that calls Java by name and JNI
 * signature, a static n_ callback that Java invokes on a managed subclass, and a handler getter
 * that builds and caches that callback's delegate. The two setters pass object handles, so they
 * keep their arguments alive across the call. The notifications pass either one byte or nothing.
 * The static peer members and the cb_ delegate fields are shared by all instances.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Interop;
using System;

namespace IO.Intercom.Android.Sdk.Views
{
    [Register("io/intercom/android/sdk/views/ProgressLinearLayout", DoNotGenerateAcw = true)]
    public class ProgressLinearLayout : LinearLayout
    {
        /// <summary>
        /// Created once and shared. It resolves the Java class and the methods that every member
        /// below calls.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/views/ProgressLinearLayout", typeof(ProgressLinearLayout));

        /// <summary>
        /// Each cache stays null until the runtime requests that handler, then holds one delegate
        /// for the process.
        /// </summary>
        static Delegate cb_setAttachmentIcon_Landroid_widget_ImageView_;
        /// <summary>
        /// Feeds the progress-bar setter; the getter below fills it on first use.
        /// </summary>
        static Delegate cb_setUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_;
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

        /// <summary>
        /// The binding runtime reads this type and the class above when choosing how a call on a
        /// subclass reaches Java.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java view that already exists, without creating a new one.
        /// </summary>
        protected ProgressLinearLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe ProgressLinearLayout(Context context)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;)V";

            // A nonzero handle means Java created the object first and this peer is being
            // activated for it, so construction stops here.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // Allocates the Java object without running its constructor yet; SetHandle
                // attaches it, and FinishCreateInstance then runs the constructor.
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                GC.KeepAlive(context);
            }
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe ProgressLinearLayout(Context context, IAttributeSet attrs)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The descriptor means a Context and an AttributeSet argument with a void return,
            // which is the signature used for XML inflation.
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // Null attributes are sent to Java as a null reference rather than failing on the
                // managed side.
                args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : attrs.Handle);
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Both managed arguments stay alive until the Java constructor finishes with their
                // handles.
                GC.KeepAlive(context);
                GC.KeepAlive(attrs);
            }
        }

        /// <summary>
        /// Named in SetAttachmentIcon's Register attribute. It builds the delegate once; the
        /// marshal type takes two pointers plus one object reference and returns void.
        /// </summary>
        static Delegate GetSetAttachmentIcon_Landroid_widget_ImageView_Handler()
        {
            if (cb_setAttachmentIcon_Landroid_widget_ImageView_ == null)
                cb_setAttachmentIcon_Landroid_widget_ImageView_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetAttachmentIcon_Landroid_widget_ImageView_));
            return cb_setAttachmentIcon_Landroid_widget_ImageView_;
        }

        /// <summary>
        /// Java calls this method. It turns both the receiver handle and the ImageView handle into
        /// managed objects, borrowing the references, and then calls the virtual setter, so an
        /// override receives a managed ImageView.
        /// </summary>
        static void n_SetAttachmentIcon_Landroid_widget_ImageView_(IntPtr jnienv, IntPtr native__this, IntPtr native_attachmentIcon)
        {
            var self = Java.Lang.Object.GetObject<ProgressLinearLayout>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var attachmentIcon = Java.Lang.Object.GetObject<ImageView>(native_attachmentIcon, JniHandleOwnership.DoNotTransfer);
            self.SetAttachmentIcon(attachmentIcon);
        }

        /// <summary>
        /// Hands the icon view to the Java layout; the descriptor names one ImageView argument and
        /// a void return.
        /// </summary>
        [Register("setAttachmentIcon", "(Landroid/widget/ImageView;)V", "GetSetAttachmentIcon_Landroid_widget_ImageView_Handler")]
        public virtual unsafe void SetAttachmentIcon(ImageView attachmentIcon)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null icon is passed as a Java null reference.
                args[0] = new JniArgumentValue(attachmentIcon == null ? IntPtr.Zero : attachmentIcon.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setAttachmentIcon.(Landroid/widget/ImageView;)V", this, args);
            }
            finally
            {
                // Keeps the icon's handle valid until the Java call returns.
                GC.KeepAlive(attachmentIcon);
            }
        }

        static Delegate GetSetUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_Handler()
        {
            if (cb_setUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_ == null)
                cb_setUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_));
            return cb_setUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_;
        }

        /// <summary>
        /// Follows the same path as the icon callback, but the argument is wrapped as an
        /// UploadProgressBar peer.
        /// </summary>
        static void n_SetUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_(IntPtr jnienv, IntPtr native__this, IntPtr native_uploadProgressBar)
        {
            var self = Java.Lang.Object.GetObject<ProgressLinearLayout>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var uploadProgressBar = Java.Lang.Object.GetObject<UploadProgressBar>(native_uploadProgressBar, JniHandleOwnership.DoNotTransfer);
            self.SetUploadProgressBar(uploadProgressBar);
        }

        /// <summary>
        /// Hands the progress bar to the Java layout, following the same argument and lifetime
        /// rules as SetAttachmentIcon.
        /// </summary>
        [Register("setUploadProgressBar", "(Lio/intercom/android/sdk/views/UploadProgressBar;)V", "GetSetUploadProgressBar_Lio_intercom_android_sdk_views_UploadProgressBar_Handler")]
        public virtual unsafe void SetUploadProgressBar(UploadProgressBar uploadProgressBar)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(uploadProgressBar == null ? IntPtr.Zero : uploadProgressBar.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setUploadProgressBar.(Lio/intercom/android/sdk/views/UploadProgressBar;)V", this, args);
            }
            finally
            {
                // The progress bar must stay reachable while Java holds its handle during the
                // call.
                GC.KeepAlive(uploadProgressBar);
            }
        }

        static Delegate GetUploadNotice_BHandler()
        {
            if (cb_uploadNotice_B == null)
                cb_uploadNotice_B = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPB_V(n_UploadNotice_B));
            return cb_uploadNotice_B;
        }

        /// <summary>
        /// Borrows the receiver reference and forwards the raw byte to the virtual method, so an
        /// override sees the value Java sent.
        /// </summary>
        static void n_UploadNotice_B(IntPtr jnienv, IntPtr native__this, sbyte percentUploaded)
        {
            var self = Java.Lang.Object.GetObject<ProgressLinearLayout>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.UploadNotice(percentUploaded);
        }

        /// <summary>
        /// The Java byte argument arrives as SByte, with a range of -128 to 127, so a value of 100
        /// passes through unchanged.
        /// </summary>
        [Register("uploadNotice", "(B)V", "GetUploadNotice_BHandler")]
        public virtual unsafe void UploadNotice(SByte percentUploaded)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(percentUploaded);
            // The byte goes in the argument slot by value, so no try/finally is needed here.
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
            var self = Java.Lang.Object.GetObject<ProgressLinearLayout>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.UploadSmoothEnd();
        }

        [Register("uploadSmoothEnd", "()V", "GetUploadSmoothEndHandler")]
        public virtual unsafe void UploadSmoothEnd()
        {
            // A null argument pointer is passed because the Java method takes no parameters.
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
            var self = Java.Lang.Object.GetObject<ProgressLinearLayout>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.UploadStarted();
        }

        [Register("uploadStarted", "()V", "GetUploadStartedHandler")]
        public virtual unsafe void UploadStarted()
        {
            // Calls the Java method "uploadStarted.()V" with no arguments.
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
            var self = Java.Lang.Object.GetObject<ProgressLinearLayout>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.UploadStopped();
        }

        [Register("uploadStopped", "()V", "GetUploadStoppedHandler")]
        public virtual unsafe void UploadStopped()
        {
            // Calls the Java method "uploadStopped.()V"; Java-initiated calls reach the managed
            // method above through n_UploadStopped.
            _members.InstanceMethods.InvokeVirtualVoidMethod("uploadStopped.()V", this, null);
        }
    }
}
