/*
 * Exposes a Java enum type to .NET by routing every member through one JniPeerMembers table,
 * _members, which names the Java class io/intercom/android/nexus/NexusEventType. The static
 * properties fetch enum constants by reading Java static fields, and the static methods call Java
 * static methods. Each result comes back as a JNI local reference that is handed to a wrapper with
 * TransferLocalRef, so nothing here keeps it. The two protected virtual methods call into Java,
 * while each cb_/Get…Handler/n_ trio lets Java call back into a .NET subclass that overrides them.
 * Arguments travel in stackalloc buffers, and finally blocks either free the Java strings or keep
 * the arguments alive until the call returns.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Nexus
{
    /// <summary>
    /// DoNotGenerateAcw=true marks the Java class as already existing, so no Java wrapper class is
    /// produced for this type; instances only stand for Java objects.
    /// </summary>
    [global::Android.Runtime.Register ("io/intercom/android/nexus/NexusEventType", DoNotGenerateAcw=true)]
    public class NexusEventType : global::Java.Lang.Enum {
        /// <summary>
        /// Each access performs a fresh static-field read through JNI. The lookup key joins the
        /// Java field name and its JNI type signature with a dot, e.g. "AdminIsTyping" plus
        /// "Lio/intercom/android/nexus/NexusEventType;". GetObject takes over the returned local
        /// reference (TransferLocalRef), so nothing here deletes it.
        /// </summary>
        [global::Android.Runtime.Register ("AdminIsTyping")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType AdminIsTyping {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("AdminIsTyping.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("AdminIsTypingANote")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType AdminIsTypingANote {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("AdminIsTypingANote.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("ConversationAssigned")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType ConversationAssigned {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("ConversationAssigned.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("ConversationClosed")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType ConversationClosed {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("ConversationClosed.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("ConversationReopened")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType ConversationReopened {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("ConversationReopened.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("ConversationSeen")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType ConversationSeen {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("ConversationSeen.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("NewComment")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType NewComment {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("NewComment.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("NewContent")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType NewContent {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("NewContent.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("NewNote")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType NewNote {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("NewNote.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("Subscribe")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType Subscribe {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("Subscribe.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("ThreadAssigned")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType ThreadAssigned {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("ThreadAssigned.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("ThreadClosed")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType ThreadClosed {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("ThreadClosed.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("ThreadCreated")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType ThreadCreated {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("ThreadCreated.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("ThreadReopened")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType ThreadReopened {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("ThreadReopened.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("ThreadUpdated")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType ThreadUpdated {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("ThreadUpdated.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The .NET name Unknown differs from the Java field name UNKNOWN. The field string must
        /// keep the Java spelling, or the static-field lookup fails.
        /// </summary>
        [global::Android.Runtime.Register ("UNKNOWN")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType Unknown {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("Unsubscribe")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType Unsubscribe {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("Unsubscribe.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("UserContentSeenByAdmin")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType UserContentSeenByAdmin {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("UserContentSeenByAdmin.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("UserIsTyping")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType UserIsTyping {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("UserIsTyping.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// As with every constant above, the property can be renamed freely, but the string passed
        /// to GetObjectValue must match the Java constant and signature exactly.
        /// </summary>
        [global::Android.Runtime.Register ("UserPresence")]
        public static global::IO.Intercom.Android.Nexus.NexusEventType UserPresence {
            get {
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (_members.StaticFields.GetObjectValue ("UserPresence.Lio/intercom/android/nexus/NexusEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Raw JNI handle of the Java class, taken from _members. The `new` modifier hides the base
        /// member of the same name, so code in this type gets NexusEventType's class rather than
        /// the base class's.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        override public global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the base class the Java class handle and the
        /// managed type this wrapper stands for. Both read from _members, so they always name the
        /// same type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// This is the only constructor, and it takes an existing Java reference plus an ownership
        /// mode. Every instance therefore wraps a Java object obtained from a static field, a
        /// method result or a callback argument.
        /// </summary>
        protected NexusEventType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Converts name into a new Java string, passes it as the single JNI argument to the static
        /// Java method safeValueOf, and wraps the reference that method returns.
        /// </summary>
        [global::Android.Runtime.Register ("safeValueOf", "(Ljava/lang/String;)Lio/intercom/android/nexus/NexusEventType;", "")]
        public static unsafe global::IO.Intercom.Android.Nexus.NexusEventType SafeValueOf (string name)
        {
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                // stackalloc puts the one-element argument buffer on the stack, which is why the
                // method is unsafe; the buffer lives only for this call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("safeValueOf.(Ljava/lang/String;)Lio/intercom/android/nexus/NexusEventType;", __args);
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Deleting the string's local reference in finally frees it even when the Java
                // call throws. Without this, each call would hold a JNI local reference until
                // control returns to Java, and the JNI local reference table is bounded.
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        /// <summary>
        /// Caches the delegate for the Java toJsonObject callback. It is created on first request
        /// and then kept in this static field, so the same delegate stays reachable for as long as
        /// Java may call it.
        /// </summary>
        static Delegate? cb_toJsonObject_Lio_intercom_android_nexus_NexusEvent_;
        static Delegate GetToJsonObject_Lio_intercom_android_nexus_NexusEvent_Handler ()
        {
            // No lock is taken. Concurrent first calls may each create a delegate, and both
            // delegates wrap the same n_ method.
            if (cb_toJsonObject_Lio_intercom_android_nexus_NexusEvent_ is null)
                cb_toJsonObject_Lio_intercom_android_nexus_NexusEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ToJsonObject_Lio_intercom_android_nexus_NexusEvent_);
            return cb_toJsonObject_Lio_intercom_android_nexus_NexusEvent_;
        }

        /// <summary>
        /// Entry point Java reaches when toJsonObject runs on an object backed by a .NET subclass;
        /// jnienv and native__this come from JNI, and native_nexusEvent is the Java argument. It
        /// resolves the wrappers and calls the virtual ToJsonObject, so a .NET override runs. The
        /// result goes back to Java as a new local reference.
        /// </summary>
        static IntPtr n_ToJsonObject_Lio_intercom_android_nexus_NexusEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nexusEvent)
        {
            // DoNotTransfer is used because Java still owns these references during the call. The
            // ! asserts that the receiver exists, while the event argument may be null and is
            // passed on as null.
            global::IO.Intercom.Android.Nexus.NexusEventType __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::IO.Intercom.Android.Nexus.NexusEvent? nexusEvent = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEvent> (native_nexusEvent, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ToJsonObject (nexusEvent));
        }

        /// <summary>
        /// The third Register argument names the handler getter above, which links Java's
        /// toJsonObject to the n_ method for .NET overrides. When called directly, the method
        /// passes IntPtr.Zero for a null event, invokes the Java method virtually through _members,
        /// and wraps the returned JSONObject, taking over its local reference.
        /// </summary>
        [global::Android.Runtime.Register ("toJsonObject", "(Lio/intercom/android/nexus/NexusEvent;)Lorg/json/JSONObject;", "GetToJsonObject_Lio_intercom_android_nexus_NexusEvent_Handler")]
        protected virtual unsafe global::Org.Json.JSONObject? ToJsonObject (global::IO.Intercom.Android.Nexus.NexusEvent? nexusEvent)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((nexusEvent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) nexusEvent).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toJsonObject.(Lio/intercom/android/nexus/NexusEvent;)Lorg/json/JSONObject;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // GC.KeepAlive keeps the nexusEvent wrapper reachable until the Java call returns.
                // Otherwise the wrapper could be collected right after its Handle is read, and the
                // handle Java is using could become invalid partway through the call.
                GC.KeepAlive (nexusEvent);
            }
        }

        static Delegate? cb_toStringEncodedJsonObject_Lio_intercom_android_nexus_NexusEvent_;
        static Delegate GetToStringEncodedJsonObject_Lio_intercom_android_nexus_NexusEvent_Handler ()
        {
            if (cb_toStringEncodedJsonObject_Lio_intercom_android_nexus_NexusEvent_ is null)
                cb_toStringEncodedJsonObject_Lio_intercom_android_nexus_NexusEvent_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_ToStringEncodedJsonObject_Lio_intercom_android_nexus_NexusEvent_);
            return cb_toStringEncodedJsonObject_Lio_intercom_android_nexus_NexusEvent_;
        }

        /// <summary>
        /// Mirrors n_ToJsonObject for toStringEncodedJsonObject, except that the .NET string result
        /// is turned into a new Java string. That string's local reference is what Java receives as
        /// the return value.
        /// </summary>
        static IntPtr n_ToStringEncodedJsonObject_Lio_intercom_android_nexus_NexusEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nexusEvent)
        {
            global::IO.Intercom.Android.Nexus.NexusEventType __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::IO.Intercom.Android.Nexus.NexusEvent? nexusEvent = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEvent> (native_nexusEvent, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ToStringEncodedJsonObject (nexusEvent));
        }

        /// <summary>
        /// Follows the same call path as ToJsonObject but returns a String. JNIEnv.GetString
        /// converts the Java string into a .NET string and, because of TransferLocalRef, releases
        /// the local reference afterwards.
        /// </summary>
        [global::Android.Runtime.Register ("toStringEncodedJsonObject", "(Lio/intercom/android/nexus/NexusEvent;)Ljava/lang/String;", "GetToStringEncodedJsonObject_Lio_intercom_android_nexus_NexusEvent_Handler")]
        protected virtual unsafe string? ToStringEncodedJsonObject (global::IO.Intercom.Android.Nexus.NexusEvent? nexusEvent)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((nexusEvent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) nexusEvent).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toStringEncodedJsonObject.(Lio/intercom/android/nexus/NexusEvent;)Ljava/lang/String;", this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (nexusEvent);
            }
        }

        /// <summary>
        /// Calls Java's standard enum valueOf, which matches the exact constant name, e.g.
        /// "UNKNOWN" rather than "Unknown". A name with no matching constant makes Java throw
        /// IllegalArgumentException. The string reference is cleaned up the same way as in
        /// SafeValueOf.
        /// </summary>
        [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/intercom/android/nexus/NexusEventType;", "")]
        public static unsafe global::IO.Intercom.Android.Nexus.NexusEventType ValueOf (string name)
        {
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/intercom/android/nexus/NexusEventType;", __args);
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Nexus.NexusEventType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        /// <summary>
        /// Calls Java's static values() with a null argument pointer, since it takes no arguments.
        /// It converts the returned Java array into a new NexusEventType[] whose elements appear in
        /// Java declaration order.
        /// </summary>
        [global::Android.Runtime.Register ("values", "()[Lio/intercom/android/nexus/NexusEventType;", "")]
        public static unsafe global::IO.Intercom.Android.Nexus.NexusEventType[] Values ()
        {
            return (global::IO.Intercom.Android.Nexus.NexusEventType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/intercom/android/nexus/NexusEventType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Intercom.Android.Nexus.NexusEventType));
        }

        /// <summary>
        /// Shared JNI lookup table for this type, keyed by the Java class name; every field, static
        /// method and instance method access above goes through it. It is a static field
        /// initializer, so it is ready before any static member of this type is first used.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/nexus/NexusEventType", typeof (global::IO.Intercom.Android.Nexus.NexusEventType));

    }
}
