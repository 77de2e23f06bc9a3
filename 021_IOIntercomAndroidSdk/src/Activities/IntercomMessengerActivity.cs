/*
 * Exposes the Java messenger activity class to managed code. Each public member forwards to the
 * Java method of the same name through the shared _members table, with arguments passed as JNI
 * values. Instance callbacks work in both directions. A managed call reaches Java through
 * InvokeVirtualVoidMethod. A call made on the Java side enters through an n_ method, whose
 * delegate its Get...Handler method builds once and caches in a cb_ field, and that n_ method then
 * runs the managed virtual method, so subclass overrides receive the event. The static Open
 * methods hand back Intent objects that the Java class builds.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace IO.Intercom.Android.Sdk.Activities
{
    /// <summary>
    /// Register ties this type to the Java class name, and DoNotGenerateAcw stops a second Java
    /// wrapper class from being produced, because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.Register("io/intercom/android/sdk/activities/IntercomMessengerActivity", DoNotGenerateAcw = true)]
    public class IntercomMessengerActivity : IntercomBaseActivity
    {
        /// <summary>
        /// Every lookup and invoke below goes through this table, keyed by the JNI class name, with
        /// each method key written as "name.signature".
        /// </summary>
        static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/activities/IntercomMessengerActivity", typeof(IntercomMessengerActivity));

        /// <summary>
        /// Each cb_ field caches the delegate that its Get...Handler method builds, so wrapping
        /// happens at most once per field and later registrations reuse it.
        /// </summary>
        static Delegate cb_onArticleSearchClicked;
        static Delegate cb_onBackClicked;
        static Delegate cb_onCloseClicked;
        static Delegate cb_onNewConversationClicked;
        static Delegate cb_onSeePreviousClicked;
        static Delegate cb_onStartAnotherConversation_Ljava_lang_String_;
        static Delegate cb_onToolbarCloseClicked;

        /// <summary>
        /// Handle of the Java class object, read from the same table, so it always names the class
        /// registered above.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report this class and its managed type to the base
        /// peer, matching the values in _members.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer tells the base whether to take over
        /// the passed reference or leave it with the caller.
        /// </summary>
        protected IntercomMessengerActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe IntercomMessengerActivity() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If the Java side created the activity and the managed peer was activated for it,
            // Handle is already set, and returning here avoids creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() is passed so that a managed subclass gets a Java instance of its own
            // registered type rather than of this class.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The handle is set before FinishCreateInstance, because that step runs the Java
            // constructor on this peer; TransferLocalRef hands the new local reference to the
            // peer.
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Lazily builds the delegate that the Register attribute on OnArticleSearchClicked names,
        /// so it exists before Java first calls the method.
        /// </summary>
        static Delegate GetOnArticleSearchClickedHandler()
        {
            if (cb_onArticleSearchClicked == null)
                cb_onArticleSearchClicked = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnArticleSearchClicked));
            return cb_onArticleSearchClicked;
        }

        /// <summary>
        /// Entry point for Java calls. DoNotTransfer leaves the reference with the JNI call, and
        /// the virtual call lets a managed override handle the click.
        /// </summary>
        static void n_OnArticleSearchClicked(IntPtr jnienv, IntPtr native__this)
        {
            var activity = Java.Lang.Object.GetObject<IntercomMessengerActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            activity.OnArticleSearchClicked();
        }

        /// <summary>
        /// The third argument names the handler method, which is what routes Java-side calls into
        /// managed overrides.
        /// </summary>
        [global::Android.Runtime.Register("onArticleSearchClicked", "()V", "GetOnArticleSearchClickedHandler")]
        public virtual unsafe void OnArticleSearchClicked()
        {
            // Runs the Java implementation, so an override that calls base still gets the Java
            // behaviour.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onArticleSearchClicked.()V", this, null);
        }

        static Delegate GetOnBackClickedHandler()
        {
            if (cb_onBackClicked == null)
                cb_onBackClicked = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnBackClicked));
            return cb_onBackClicked;
        }

        /// <summary>
        /// Same route as the other click callbacks: the Java reference is only borrowed, then the
        /// managed virtual method runs.
        /// </summary>
        static void n_OnBackClicked(IntPtr jnienv, IntPtr native__this)
        {
            var activity = Java.Lang.Object.GetObject<IntercomMessengerActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            activity.OnBackClicked();
        }

        [global::Android.Runtime.Register("onBackClicked", "()V", "GetOnBackClickedHandler")]
        public virtual unsafe void OnBackClicked()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onBackClicked.()V", this, null);
        }

        static Delegate GetOnCloseClickedHandler()
        {
            if (cb_onCloseClicked == null)
                cb_onCloseClicked = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnCloseClicked));
            return cb_onCloseClicked;
        }

        /// <summary>
        /// Resolves the existing managed peer for the Java object and raises the close click on it.
        /// </summary>
        static void n_OnCloseClicked(IntPtr jnienv, IntPtr native__this)
        {
            var activity = Java.Lang.Object.GetObject<IntercomMessengerActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            activity.OnCloseClicked();
        }

        [global::Android.Runtime.Register("onCloseClicked", "()V", "GetOnCloseClickedHandler")]
        public virtual unsafe void OnCloseClicked()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onCloseClicked.()V", this, null);
        }

        static Delegate GetOnNewConversationClickedHandler()
        {
            if (cb_onNewConversationClicked == null)
                cb_onNewConversationClicked = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnNewConversationClicked));
            return cb_onNewConversationClicked;
        }

        static void n_OnNewConversationClicked(IntPtr jnienv, IntPtr native__this)
        {
            var activity = Java.Lang.Object.GetObject<IntercomMessengerActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            activity.OnNewConversationClicked();
        }

        [global::Android.Runtime.Register("onNewConversationClicked", "()V", "GetOnNewConversationClickedHandler")]
        public virtual unsafe void OnNewConversationClicked()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onNewConversationClicked.()V", this, null);
        }

        static Delegate GetOnSeePreviousClickedHandler()
        {
            if (cb_onSeePreviousClicked == null)
                cb_onSeePreviousClicked = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnSeePreviousClicked));
            return cb_onSeePreviousClicked;
        }

        static void n_OnSeePreviousClicked(IntPtr jnienv, IntPtr native__this)
        {
            var activity = Java.Lang.Object.GetObject<IntercomMessengerActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            activity.OnSeePreviousClicked();
        }

        [global::Android.Runtime.Register("onSeePreviousClicked", "()V", "GetOnSeePreviousClickedHandler")]
        public virtual unsafe void OnSeePreviousClicked()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onSeePreviousClicked.()V", this, null);
        }

        /// <summary>
        /// This delegate type takes one more pointer than the others, carrying the Java string
        /// reference.
        /// </summary>
        static Delegate GetOnStartAnotherConversation_Ljava_lang_String_Handler()
        {
            if (cb_onStartAnotherConversation_Ljava_lang_String_ == null)
                cb_onStartAnotherConversation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnStartAnotherConversation_Ljava_lang_String_));
            return cb_onStartAnotherConversation_Ljava_lang_String_;
        }

        static void n_OnStartAnotherConversation_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_closedConversationId)
        {
            var activity = Java.Lang.Object.GetObject<IntercomMessengerActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the Java string into a managed string without taking ownership of the
            // reference, which stays with the JNI call.
            string closedConversationId = JNIEnv.GetString(native_closedConversationId, JniHandleOwnership.DoNotTransfer);
            activity.OnStartAnotherConversation(closedConversationId);
        }

        [global::Android.Runtime.Register("onStartAnotherConversation", "(Ljava/lang/String;)V", "GetOnStartAnotherConversation_Ljava_lang_String_Handler")]
        public virtual unsafe void OnStartAnotherConversation(string closedConversationId)
        {
            // Creates a local JNI reference for the managed string, and the finally block must
            // release it.
            IntPtr native_closedConversationId = JNIEnv.NewString(closedConversationId);
            try
            {
                // One argument slot on the stack, valid only for the duration of this call.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_closedConversationId);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onStartAnotherConversation.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Runs even if the Java call throws, so local references do not build up in the
                // thread's reference table.
                JNIEnv.DeleteLocalRef(native_closedConversationId);
            }
        }

        static Delegate GetOnToolbarCloseClickedHandler()
        {
            if (cb_onToolbarCloseClicked == null)
                cb_onToolbarCloseClicked = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnToolbarCloseClicked));
            return cb_onToolbarCloseClicked;
        }

        static void n_OnToolbarCloseClicked(IntPtr jnienv, IntPtr native__this)
        {
            var activity = Java.Lang.Object.GetObject<IntercomMessengerActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            activity.OnToolbarCloseClicked();
        }

        [global::Android.Runtime.Register("onToolbarCloseClicked", "()V", "GetOnToolbarCloseClickedHandler")]
        public virtual unsafe void OnToolbarCloseClicked()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onToolbarCloseClicked.()V", this, null);
        }

        /// <summary>
        /// Static factory, with no activity instance needed; the returned Intent comes from the
        /// Java openComposer method.
        /// </summary>
        [global::Android.Runtime.Register("openComposer", "(Landroid/content/Context;Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe global::Android.Content.Intent OpenComposer(global::Android.Content.Context context, string initialMessage)
        {
            IntPtr native_initialMessage = JNIEnv.NewString(initialMessage);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null context is passed to Java as a null reference instead of failing in
                // managed code.
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(native_initialMessage);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("openComposer.(Landroid/content/Context;Ljava/lang/String;)Landroid/content/Intent;", args);
                // TransferLocalRef gives the wrapper ownership of the returned local reference, so
                // nothing here deletes it.
                return Java.Lang.Object.GetObject<global::Android.Content.Intent>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Only the string reference created here is deleted; the context's handle still
                // belongs to its managed wrapper.
                JNIEnv.DeleteLocalRef(native_initialMessage);
                // Keeps the context wrapper reachable until the Java call has returned, so its
                // handle is not released while it is in use.
                GC.KeepAlive(context);
            }
        }

        [global::Android.Runtime.Register("openComposerFromArticle", "(Landroid/content/Context;Ljava/lang/Object;)Landroid/content/Intent;", "")]
        public static unsafe global::Android.Content.Intent OpenComposerFromArticle(global::Android.Content.Context context, Java.Lang.Object articleArgs)
        {
            // No string is converted here, so the finally block only has to keep both wrappers
            // alive.
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // Any Java object can be passed as articleArgs, since the Java signature takes
                // java.lang.Object; a null value becomes a Java null.
                args[1] = new JniArgumentValue(articleArgs == null ? IntPtr.Zero : articleArgs.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("openComposerFromArticle.(Landroid/content/Context;Ljava/lang/Object;)Landroid/content/Intent;", args);
                return Java.Lang.Object.GetObject<global::Android.Content.Intent>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(context);
                GC.KeepAlive(articleArgs);
            }
        }

        /// <summary>
        /// Same call pattern as OpenComposer, but with the context as the only argument.
        /// </summary>
        [global::Android.Runtime.Register("openHomeScreen", "(Landroid/content/Context;)Landroid/content/Intent;", "")]
        public static unsafe global::Android.Content.Intent OpenHomeScreen(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("openHomeScreen.(Landroid/content/Context;)Landroid/content/Intent;", args);
                return Java.Lang.Object.GetObject<global::Android.Content.Intent>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Builds the Intent through the Java openInbox method, keeping the context alive for the
        /// duration of the call.
        /// </summary>
        [global::Android.Runtime.Register("openInbox", "(Landroid/content/Context;)Landroid/content/Intent;", "")]
        public static unsafe global::Android.Content.Intent OpenInbox(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("openInbox.(Landroid/content/Context;)Landroid/content/Intent;", args);
                return Java.Lang.Object.GetObject<global::Android.Content.Intent>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(context);
            }
        }
    }
}
