/*
 * Lets C# call the Java time formatter's methods and lets Java call back into C# overrides of
 * them. A call from C# copies the long argument into a one-slot JNI argument array. It then
 * invokes the Java method by name and signature through _members and turns the returned local
 * reference into a managed string or ICharSequence. The five virtual methods also work the other
 * way: each Register attribute names a handler that lazily builds and caches a delegate. Java
 * invokes the matching n_ method through that delegate, which finds the managed instance and calls
 * the virtual C# method so a subclass override runs. Only the static date method has no callback
 * path.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace IO.Intercom.Android.Sdk.Utilities
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/utilities/TimeFormatter", DoNotGenerateAcw = true)]
    public class TimeFormatter : global::Java.Lang.Object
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
        /// Wraps an existing Java instance; no public constructor is declared, so instances come
        /// from Java or from a subclass through this one.
        /// </summary>
        protected TimeFormatter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register("formatTimeInMillisAsDate", "(J)Ljava/lang/String;", "")]
        public static unsafe global::System.String FormatTimeInMillisAsDate(long timeInMillis)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(timeInMillis);
            var __rm = _members.StaticMethods.InvokeObjectMethod("formatTimeInMillisAsDate.(J)Ljava/lang/String;", __args);
            // With TransferLocalRef, GetString copies the Java string and releases the local
            // reference; a null Java result gives null.
            return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached callback delegate, null until GetGetAbsoluteDate_JHandler first runs; the same
        /// pattern repeats for each cb_ field below.
        /// </summary>
        static Delegate cb_getAbsoluteDate_J;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of GetAbsoluteDate, so the runtime calls it when linking
        /// a Java method to a managed override; it builds the delegate once and returns the cached
        /// one after that.
        /// </summary>
        static Delegate GetGetAbsoluteDate_JHandler()
        {
            if (cb_getAbsoluteDate_J == null)
                cb_getAbsoluteDate_J = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long, IntPtr>)n_GetAbsoluteDate_J);
            return cb_getAbsoluteDate_J;
        }

        /// <summary>
        /// Entry point Java reaches for getAbsoluteDate: it looks up the managed peer of
        /// native__this without taking ownership of that reference, then calls the virtual method
        /// so a C# override supplies the answer.
        /// </summary>
        static IntPtr n_GetAbsoluteDate_J(IntPtr jnienv, IntPtr native__this, long timeInSeconds)
        {
            global::IO.Intercom.Android.Sdk.Utilities.TimeFormatter __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.TimeFormatter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString turns the managed result back into a Java string reference that is
            // returned to the Java caller.
            return JNIEnv.NewString(__this.GetAbsoluteDate(timeInSeconds));
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("getAbsoluteDate", "(J)Ljava/lang/String;", "GetGetAbsoluteDate_JHandler")]
        public virtual unsafe global::System.String GetAbsoluteDate(long timeInSeconds)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(timeInSeconds);
            // The Java method is chosen by the name and JNI signature string, which must match the
            // Java declaration exactly or the lookup fails.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getAbsoluteDate.(J)Ljava/lang/String;", this, __args);
            return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_getAbsoluteTime_J;
#pragma warning disable 0169
        static Delegate GetGetAbsoluteTime_JHandler()
        {
            if (cb_getAbsoluteTime_J == null)
                cb_getAbsoluteTime_J = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long, IntPtr>)n_GetAbsoluteTime_J);
            return cb_getAbsoluteTime_J;
        }

        /// <summary>
        /// Same callback shape as n_GetAbsoluteDate_J, routing getAbsoluteTime to the managed
        /// override.
        /// </summary>
        static IntPtr n_GetAbsoluteTime_J(IntPtr jnienv, IntPtr native__this, long timeInSeconds)
        {
            global::IO.Intercom.Android.Sdk.Utilities.TimeFormatter __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.TimeFormatter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.GetAbsoluteTime(timeInSeconds));
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("getAbsoluteTime", "(J)Ljava/lang/String;", "GetGetAbsoluteTime_JHandler")]
        public virtual unsafe global::System.String GetAbsoluteTime(long timeInSeconds)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(timeInSeconds);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getAbsoluteTime.(J)Ljava/lang/String;", this, __args);
            return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_getFormattedTime_J;
#pragma warning disable 0169
        static Delegate GetGetFormattedTime_JHandler()
        {
            if (cb_getFormattedTime_J == null)
                cb_getFormattedTime_J = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long, IntPtr>)n_GetFormattedTime_J);
            return cb_getFormattedTime_J;
        }

        static IntPtr n_GetFormattedTime_J(IntPtr jnienv, IntPtr native__this, long time)
        {
            global::IO.Intercom.Android.Sdk.Utilities.TimeFormatter __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.TimeFormatter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java signature returns CharSequence, so the managed ICharSequence is converted
            // to a local JNI reference instead of going through NewString.
            return global::Android.Runtime.CharSequence.ToLocalJniHandle(__this.GetFormattedTimeFormatted(time));
        }
#pragma warning restore 0169

        /// <summary>
        /// Keeps the Java CharSequence return type; GetFormattedTime below is the plain-string
        /// form.
        /// </summary>
        [global::Android.Runtime.Register("getFormattedTime", "(J)Ljava/lang/CharSequence;", "GetGetFormattedTime_JHandler")]
        public virtual unsafe global::Java.Lang.ICharSequence GetFormattedTimeFormatted(long time)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(time);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getFormattedTime.(J)Ljava/lang/CharSequence;", this, __args);
            // GetObject wraps the returned reference and takes ownership of it; a null result
            // yields null.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// If Java returns null, the null-conditional makes this return null instead of throwing;
        /// otherwise the text is copied out with ToString.
        /// </summary>
        public string GetFormattedTime(long time) => GetFormattedTimeFormatted(time)?.ToString();

        static Delegate cb_getLastActiveMinutes_J;
#pragma warning disable 0169
        static Delegate GetGetLastActiveMinutes_JHandler()
        {
            if (cb_getLastActiveMinutes_J == null)
                cb_getLastActiveMinutes_J = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long, IntPtr>)n_GetLastActiveMinutes_J);
            return cb_getLastActiveMinutes_J;
        }

        /// <summary>
        /// Callback for getLastActiveMinutes, following the same pattern as the string-returning
        /// handlers above.
        /// </summary>
        static IntPtr n_GetLastActiveMinutes_J(IntPtr jnienv, IntPtr native__this, long time)
        {
            global::IO.Intercom.Android.Sdk.Utilities.TimeFormatter __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.TimeFormatter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.GetLastActiveMinutes(time));
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("getLastActiveMinutes", "(J)Ljava/lang/String;", "GetGetLastActiveMinutes_JHandler")]
        public virtual unsafe global::System.String GetLastActiveMinutes(long time)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(time);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getLastActiveMinutes.(J)Ljava/lang/String;", this, __args);
            return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_getUpdated_J;
#pragma warning disable 0169
        static Delegate GetGetUpdated_JHandler()
        {
            if (cb_getUpdated_J == null)
                cb_getUpdated_J = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long, IntPtr>)n_GetUpdated_J);
            return cb_getUpdated_J;
        }

        /// <summary>
        /// Callback for getUpdated; like getFormattedTime, it returns a CharSequence handle.
        /// </summary>
        static IntPtr n_GetUpdated_J(IntPtr jnienv, IntPtr native__this, long time)
        {
            global::IO.Intercom.Android.Sdk.Utilities.TimeFormatter __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.TimeFormatter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.CharSequence.ToLocalJniHandle(__this.GetUpdatedFormatted(time));
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("getUpdated", "(J)Ljava/lang/CharSequence;", "GetGetUpdated_JHandler")]
        public virtual unsafe global::Java.Lang.ICharSequence GetUpdatedFormatted(long time)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(time);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getUpdated.(J)Ljava/lang/CharSequence;", this, __args);
            return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// String form of GetUpdatedFormatted, null when Java returns null.
        /// </summary>
        public String GetUpdated(long time) => GetUpdatedFormatted(time)?.ToString();

        /// <summary>
        /// Per-class JNI member cache keyed by the Java class name; every call above resolves
        /// methods through it, and JniPeerMembers exposes it to the base class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/utilities/TimeFormatter", typeof(TimeFormatter));
    }
}
