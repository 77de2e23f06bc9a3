/*
 * Exposes a Java event class and its nested builder to C# through JNI, so managed code can create
 * events, read their fields and chain builder calls, and Java code can reach managed overrides.
 * Each wrapper holds a JNI handle to a Java peer, and every instance getter calls the Java method
 * by its name-and-signature string through JniPeerMembers, then wraps the returned local reference
 * while taking ownership of it. Static factories convert managed strings or lists into JNI local
 * references, pass them in a stackalloc argument array, and delete those references in finally
 * blocks once the call returns. For each virtual member, a lazily created static delegate lets the
 * runtime route a Java call to a managed override through an n_ method that first looks up the
 * managed wrapper.
 */
using Android.Runtime;
using Java.Interop;
using Org.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace IO.Intercom.Android.Nexus
{
    /// <summary>
    /// Maps this type to the Java class named in the attribute; DoNotGenerateAcw = true means no
    /// Java wrapper class is produced for it, because the Java class is expected to exist already
    /// in the bound library.
    /// </summary>
    [Register("io/intercom/android/nexus/NexusEvent", DoNotGenerateAcw = true)]
    public class NexusEvent : Java.Lang.Object
    {
        /// <summary>
        /// Per-class table that resolves and caches the JNI class and method IDs used below. Every
        /// name-and-signature string passed to it must match the Java declaration exactly,
        /// otherwise the lookup fails at run time rather than at build time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/nexus/NexusEvent", typeof(NexusEvent));

        /// <summary>
        /// Raw JNI class handle, read from the same member table.
        /// </summary>
        internal static IntPtr class_ref
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        /// <summary>
        /// Returns this class's own member table, so the inherited invocation helpers resolve
        /// methods against the NexusEvent Java class and not against a base class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get => _members;
        }

        /// <summary>
        /// Together with ThresholdType, tells the binding runtime which Java class and managed type
        /// this wrapper corresponds to, so it can tell when an instance is a managed subclass
        /// instead of this exact type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get => _members.ManagedPeerType;
        }

        /// <summary>
        /// Used when an existing Java object is wrapped, for example by GetObject&lt;NexusEvent&gt;
        /// in the getters and factories below; transfer says whether this wrapper takes over the
        /// given reference or only borrows it.
        /// </summary>
        protected NexusEvent(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lorg/json/JSONObject;)V", "")]
        public unsafe NexusEvent(JSONObject jsonObject) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor is passed IntPtr.Zero, so a non-zero handle here means a Java
            // peer is already attached; creating another one would leave two Java objects for one
            // wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null jsonObject is passed to the Java constructor as a Java null rather than
                // throwing here.
                __args[0] = new JniArgumentValue((jsonObject == null) ? IntPtr.Zero : ((Java.Lang.Object)jsonObject).Handle);
                // Passing GetType() lets a managed subclass have its own Java class created
                // instead of the plain NexusEvent class.
                var __r = JniPeerMembers.InstanceMethods.StartCreateInstance("(Lorg/json/JSONObject;)V", GetType(), __args);
                // The handle is attached before FinishCreateInstance runs, so any callback the
                // Java constructor makes into managed code already finds this wrapper;
                // TransferLocalRef makes the wrapper responsible for the local reference.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                JniPeerMembers.InstanceMethods.FinishCreateInstance("(Lorg/json/JSONObject;)V", this, __args);
            }
            finally
            {
                // Keeps jsonObject reachable until the Java constructor has finished, since only
                // its raw handle is held in the argument array and the collector could otherwise
                // release its peer mid-call.
                GC.KeepAlive(jsonObject);
            }
        }
        /// <summary>
        /// Same creation sequence as the JSONObject constructor, but the Java constructor receives
        /// the builder's handle, or a Java null when builder is null.
        /// </summary>
        [Register(".ctor", "(Lio/intercom/android/nexus/NexusEvent$Builder;)V", "")]
        public unsafe NexusEvent(NexusEvent.Builder builder) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((builder == null) ? IntPtr.Zero : builder.Handle);
                var __r = JniPeerMembers.InstanceMethods.StartCreateInstance("(Lio/intercom/android/nexus/NexusEvent$Builder;)V", this.GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                JniPeerMembers.InstanceMethods.FinishCreateInstance("(Lio/intercom/android/nexus/NexusEvent$Builder;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(builder);
            }
        }
        /// <summary>
        /// Delegate cache for the getEventData callback; it stays null until the runtime first asks
        /// for the handler, and the same instance is returned afterwards.
        /// </summary>
        static Delegate cb_getEventData;

        /// <summary>
        /// Named in the Register attribute of the EventData getter; the runtime calls it when a
        /// managed subclass overrides that property and Java needs a native entry point for it.
        /// </summary>
        static Delegate GetGetEventDataHandler()
        {
            if (cb_getEventData == null)
                cb_getEventData = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetEventData));
            return cb_getEventData;
        }

        /// <summary>
        /// Entry point when Java calls getEventData on a managed subclass: the wrapper is looked up
        /// with DoNotTransfer because native__this belongs to the Java caller, and the managed
        /// result, possibly from an override, is returned as a new local reference that Java then
        /// owns.
        /// </summary>
        static IntPtr n_GetEventData(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<NexusEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.EventData);
        }

        /// <summary>
        /// Each read makes a fresh virtual Java call; the returned local reference is taken over by
        /// the wrapper, so nothing needs deleting here, and a Java null comes back as null.
        /// </summary>
        public virtual unsafe EventData EventData
        {
            [Register("getEventData", "()Lio/intercom/android/nexus/EventData;", "GetGetEventDataHandler")]
            get => GetObject<EventData>(JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod("getEventData.()Lio/intercom/android/nexus/EventData;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for the getEventType callback, filled on first request by
        /// GetGetEventTypeHandler.
        /// </summary>
        static Delegate cb_getEventType;

        static Delegate GetGetEventTypeHandler()
        {
            if (cb_getEventType == null)
                cb_getEventType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetEventType));
            return cb_getEventType;
        }

        /// <summary>
        /// Java-to-managed route for getEventType, following the same
        /// borrow-then-return-new-local-reference steps as n_GetEventData.
        /// </summary>
        static IntPtr n_GetEventType(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<NexusEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.EventType);
        }

        /// <summary>
        /// Calls the virtual Java getter and wraps the returned NexusEventType object; a Java null
        /// yields null.
        /// </summary>
        public virtual unsafe NexusEventType EventType
        {
            [Register("getEventType", "()Lio/intercom/android/nexus/NexusEventType;", "GetGetEventTypeHandler")]
            get => GetObject<NexusEventType>(JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod("getEventType.()Lio/intercom/android/nexus/NexusEventType;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for the getGuid callback.
        /// </summary>
        static Delegate cb_getGuid;

        static Delegate GetGetGuidHandler()
        {
            if (cb_getGuid == null)
                cb_getGuid = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetGuid));
            return cb_getGuid;
        }

        /// <summary>
        /// Strings cross the boundary as java.lang.String, so the managed value is copied into a
        /// new Java string rather than passed as a wrapper handle.
        /// </summary>
        static IntPtr n_GetGuid(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<NexusEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Guid);
        }

        /// <summary>
        /// GetString copies the Java string into a managed string and, with TransferLocalRef,
        /// releases the local reference afterwards.
        /// </summary>
        public virtual unsafe string Guid
        {
            [Register("getGuid", "()Ljava/lang/String;", "GetGetGuidHandler")]
            get => JNIEnv.GetString(JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod("getGuid.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for the getTopics callback.
        /// </summary>
        static Delegate cb_getTopics;

        static Delegate GetGetTopicsHandler()
        {
            if (cb_getTopics == null)
                cb_getTopics = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetTopics));
            return cb_getTopics;
        }

        /// <summary>
        /// Converts the managed list returned by Topics into a Java list handle for the Java
        /// caller.
        /// </summary>
        static IntPtr n_GetTopics(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<NexusEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<string>.ToLocalJniHandle(__this.Topics);
        }

        /// <summary>
        /// Every read issues a new Java call and builds a new IList wrapper over the returned
        /// java.util.List, so caching the result is cheaper than reading Topics repeatedly in a
        /// loop.
        /// </summary>
        public virtual unsafe IList<string> Topics
        {
            [Register("getTopics", "()Ljava/util/List;", "GetGetTopicsHandler")]
            get => JavaList<string>.FromJniHandle(JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod("getTopics.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for the getUserId callback.
        /// </summary>
        static Delegate cb_getUserId;

        static Delegate GetGetUserIdHandler()
        {
            if (cb_getUserId == null)
                cb_getUserId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetUserId));
            return cb_getUserId;
        }

        /// <summary>
        /// Java-to-managed route for getUserId; the managed string is copied into a new Java string
        /// for the return value.
        /// </summary>
        static IntPtr n_GetUserId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<NexusEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.UserId);
        }

        /// <summary>
        /// Reads userId through the virtual Java getter and copies it into a managed string.
        /// </summary>
        public virtual unsafe string UserId
        {
            [Register("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler")]
            get => JNIEnv.GetString(JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod("getUserId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static members cannot be overridden, so the Register attribute names no handler and the
        /// call goes through the class member table rather than the instance one.
        /// </summary>
        public static unsafe NexusEvent UserPresenceEvent
        {
            [Register("getUserPresenceEvent", "()Lio/intercom/android/nexus/NexusEvent;", "")]
            get => GetObject<NexusEvent>(_members.StaticMethods.InvokeObjectMethod("getUserPresenceEvent.()Lio/intercom/android/nexus/NexusEvent;", null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.nexus']/class[@name='NexusEvent']/method[@name='getAdminIsTypingEvent' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
        [Register("getAdminIsTypingEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", "")]
        public static unsafe NexusEvent GetAdminIsTypingEvent(string conversationId, string adminId, string adminName, string adminAvatarUrl, string userId)
        {
            // Each managed string becomes a JNI local reference before the call; all five are
            // released in the finally block.
            IntPtr native_conversationId = JNIEnv.NewString(conversationId);
            IntPtr native_adminId = JNIEnv.NewString(adminId);
            IntPtr native_adminName = JNIEnv.NewString(adminName);
            IntPtr native_adminAvatarUrl = JNIEnv.NewString(adminAvatarUrl);
            IntPtr native_userId = JNIEnv.NewString(userId);
            try
            {
                // Slot order must follow the Java parameter order in the signature; since all five
                // are strings, a swapped slot would compile and run but send, for example, adminId
                // where conversationId is expected.
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(native_conversationId);
                __args[1] = new JniArgumentValue(native_adminId);
                __args[2] = new JniArgumentValue(native_adminName);
                __args[3] = new JniArgumentValue(native_adminAvatarUrl);
                __args[4] = new JniArgumentValue(native_userId);
                // Static factory call on the Java class through _members; the Java result comes
                // back as a local reference.
                var __rm = _members.StaticMethods.InvokeObjectMethod("getAdminIsTypingEvent.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", __args);
                // The new wrapper takes over that local reference, so only the argument references
                // need cleaning up.
                return GetObject<NexusEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Local references are released even when the Java call throws, because a thread's
                // JNI local reference table is limited and repeated calls would otherwise fill it.
                JNIEnv.DeleteLocalRef(native_conversationId);
                JNIEnv.DeleteLocalRef(native_adminId);
                JNIEnv.DeleteLocalRef(native_adminName);
                JNIEnv.DeleteLocalRef(native_adminAvatarUrl);
                JNIEnv.DeleteLocalRef(native_userId);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.nexus']/class[@name='NexusEvent']/method[@name='getAdminIsTypingNoteEvent' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
        [Register("getAdminIsTypingNoteEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", "")]
        public static unsafe NexusEvent GetAdminIsTypingNoteEvent(string conversationId, string adminId, string adminName, string adminAvatarUrl, string userId)
        {
            // Same marshalling as GetAdminIsTypingEvent, five strings in the same order, but the
            // Java factory method called differs.
            IntPtr native_conversationId = JNIEnv.NewString(conversationId);
            IntPtr native_adminId = JNIEnv.NewString(adminId);
            IntPtr native_adminName = JNIEnv.NewString(adminName);
            IntPtr native_adminAvatarUrl = JNIEnv.NewString(adminAvatarUrl);
            IntPtr native_userId = JNIEnv.NewString(userId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(native_conversationId);
                __args[1] = new JniArgumentValue(native_adminId);
                __args[2] = new JniArgumentValue(native_adminName);
                __args[3] = new JniArgumentValue(native_adminAvatarUrl);
                __args[4] = new JniArgumentValue(native_userId);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getAdminIsTypingNoteEvent.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", __args);
                return GetObject<NexusEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_conversationId);
                JNIEnv.DeleteLocalRef(native_adminId);
                JNIEnv.DeleteLocalRef(native_adminName);
                JNIEnv.DeleteLocalRef(native_adminAvatarUrl);
                JNIEnv.DeleteLocalRef(native_userId);
            }
        }

        /// <summary>
        /// Three string arguments, marshalled in parameter order and released in the finally block.
        /// </summary>
        [Register("getConversationAssignedEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", "")]
        public static unsafe NexusEvent GetConversationAssignedEvent(string conversationId, string adminId, string assigneeId)
        {
            IntPtr native_conversationId = JNIEnv.NewString(conversationId);
            IntPtr native_adminId = JNIEnv.NewString(adminId);
            IntPtr native_assigneeId = JNIEnv.NewString(assigneeId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_conversationId);
                __args[1] = new JniArgumentValue(native_adminId);
                __args[2] = new JniArgumentValue(native_assigneeId);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getConversationAssignedEvent.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", __args);
                return GetObject<NexusEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_conversationId);
                JNIEnv.DeleteLocalRef(native_adminId);
                JNIEnv.DeleteLocalRef(native_assigneeId);
            }
        }

        /// <summary>
        /// Two-string factory: both arguments become local references that live only for the
        /// duration of the Java call.
        /// </summary>
        [Register("getConversationClosedEvent", "(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", "")]
        public static unsafe NexusEvent GetConversationClosedEvent(string conversationId, string adminId)
        {
            IntPtr native_conversationId = JNIEnv.NewString(conversationId);
            IntPtr native_adminId = JNIEnv.NewString(adminId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_conversationId);
                __args[1] = new JniArgumentValue(native_adminId);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getConversationClosedEvent.(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", __args);
                return GetObject<NexusEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_conversationId);
                JNIEnv.DeleteLocalRef(native_adminId);
            }
        }

        /// <summary>
        /// Same two-string pattern as GetConversationClosedEvent, calling the reopened factory
        /// instead.
        /// </summary>
        [Register("getConversationReopenedEvent", "(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", "")]
        public static unsafe NexusEvent GetConversationReopenedEvent(string conversationId, string adminId)
        {
            IntPtr native_conversationId = JNIEnv.NewString(conversationId);
            IntPtr native_adminId = JNIEnv.NewString(adminId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_conversationId);
                __args[1] = new JniArgumentValue(native_adminId);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getConversationReopenedEvent.(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", __args);
                return GetObject<NexusEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_conversationId);
                JNIEnv.DeleteLocalRef(native_adminId);
            }
        }

        /// <summary>
        /// Second argument is userId here, passed in the Java method's second slot.
        /// </summary>
        [Register("getConversationSeenAdminEvent", "(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", "")]
        public static unsafe NexusEvent GetConversationSeenAdminEvent(string conversationId, string userId)
        {
            IntPtr native_conversationId = JNIEnv.NewString(conversationId);
            IntPtr native_userId = JNIEnv.NewString(userId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_conversationId);
                __args[1] = new JniArgumentValue(native_userId);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getConversationSeenAdminEvent.(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", __args);
                return GetObject<NexusEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_conversationId);
                JNIEnv.DeleteLocalRef(native_userId);
            }
        }

        /// <summary>
        /// Same argument layout as GetConversationSeenAdminEvent but bound to a different Java
        /// factory.
        /// </summary>
        [Register("getConversationSeenEvent", "(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", "")]
        public static unsafe NexusEvent GetConversationSeenEvent(string conversationId, string userId)
        {
            IntPtr native_conversationId = JNIEnv.NewString(conversationId);
            IntPtr native_userId = JNIEnv.NewString(userId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_conversationId);
                __args[1] = new JniArgumentValue(native_userId);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getConversationSeenEvent.(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", __args);
                return GetObject<NexusEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_conversationId);
                JNIEnv.DeleteLocalRef(native_userId);
            }
        }

        /// <summary>
        /// Two-string factory taking conversationId and userId; cleanup mirrors the other
        /// factories.
        /// </summary>
        [Register("getNewCommentEvent", "(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", "")]
        public static unsafe NexusEvent GetNewCommentEvent(string conversationId, string userId)
        {
            IntPtr native_conversationId = JNIEnv.NewString(conversationId);
            IntPtr native_userId = JNIEnv.NewString(userId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_conversationId);
                __args[1] = new JniArgumentValue(native_userId);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getNewCommentEvent.(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", __args);
                return GetObject<NexusEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_conversationId);
                JNIEnv.DeleteLocalRef(native_userId);
            }
        }

        /// <summary>
        /// The 'J' in the signature is a Java long, so entityType is passed by value with no
        /// conversion; only entityId needs a local reference and cleanup.
        /// </summary>
        [Register("getNewContentEvent", "(Ljava/lang/String;J)Lio/intercom/android/nexus/NexusEvent;", "")]
        public static unsafe NexusEvent GetNewContentEvent(string entityId, long entityType)
        {
            IntPtr native_entityId = JNIEnv.NewString(entityId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_entityId);
                __args[1] = new JniArgumentValue(entityType);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getNewContentEvent.(Ljava/lang/String;J)Lio/intercom/android/nexus/NexusEvent;", __args);
                return GetObject<NexusEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_entityId);
            }
        }

        /// <summary>
        /// Two-string factory taking conversationId and adminId.
        /// </summary>
        [Register("getNewNoteEvent", "(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", "")]
        public static unsafe NexusEvent GetNewNoteEvent(string conversationId, string adminId)
        {
            IntPtr native_conversationId = JNIEnv.NewString(conversationId);
            IntPtr native_adminId = JNIEnv.NewString(adminId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_conversationId);
                __args[1] = new JniArgumentValue(native_adminId);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getNewNoteEvent.(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", __args);
                return GetObject<NexusEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_conversationId);
                JNIEnv.DeleteLocalRef(native_adminId);
            }
        }

        /// <summary>
        /// Copies the managed list into a new Java list handle before the call; that handle is
        /// deleted afterwards and the managed list kept alive until then.
        /// </summary>
        [Register("getSubscribeEvent", "(Ljava/util/List;)Lio/intercom/android/nexus/NexusEvent;", "")]
        public static unsafe NexusEvent GetSubscribeEvent(IList<string> topics)
        {
            IntPtr native_topics = JavaList<string>.ToLocalJniHandle(topics);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_topics);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getSubscribeEvent.(Ljava/util/List;)Lio/intercom/android/nexus/NexusEvent;", __args);
                return GetObject<NexusEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_topics);
                GC.KeepAlive(topics);
            }
        }

        /// <summary>
        /// Same list marshalling as GetSubscribeEvent, calling the unsubscribe factory.
        /// </summary>
        [Register("getUnsubscribeEvent", "(Ljava/util/List;)Lio/intercom/android/nexus/NexusEvent;", "")]
        public static unsafe NexusEvent GetUnsubscribeEvent(IList<string> topics)
        {
            IntPtr native_topics = JavaList<string>.ToLocalJniHandle(topics);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_topics);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getUnsubscribeEvent.(Ljava/util/List;)Lio/intercom/android/nexus/NexusEvent;", __args);
                return GetObject<NexusEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_topics);
                GC.KeepAlive(topics);
            }
        }

        /// <summary>
        /// Two-string factory taking conversationId and userId, marshalled the same way as the
        /// other two-argument factories.
        /// </summary>
        [Register("getUserIsTypingEvent", "(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", "")]
        public static unsafe NexusEvent GetUserIsTypingEvent(string conversationId, string userId)
        {
            IntPtr native_conversationId = JNIEnv.NewString(conversationId);
            IntPtr native_userId = JNIEnv.NewString(userId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_conversationId);
                __args[1] = new JniArgumentValue(native_userId);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getUserIsTypingEvent.(Ljava/lang/String;Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent;", __args);
                return GetObject<NexusEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_conversationId);
                JNIEnv.DeleteLocalRef(native_userId);
            }
        }

        /// <summary>
        /// Delegate cache for the toStringEncodedJsonObject callback.
        /// </summary>
        static Delegate cb_toStringEncodedJsonObject;

        static Delegate GetToStringEncodedJsonObjectHandler()
        {
            if (cb_toStringEncodedJsonObject == null)
                cb_toStringEncodedJsonObject = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ToStringEncodedJsonObject));
            return cb_toStringEncodedJsonObject;
        }

        /// <summary>
        /// Java-to-managed route for toStringEncodedJsonObject; the managed result is copied into a
        /// new Java string.
        /// </summary>
        static IntPtr n_ToStringEncodedJsonObject(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<NexusEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.ToStringEncodedJsonObject());
        }

        /// <summary>
        /// Virtual Java call whose returned Java string is copied into a managed string and its
        /// local reference released.
        /// </summary>
        [Register("toStringEncodedJsonObject", "()Ljava/lang/String;", "GetToStringEncodedJsonObjectHandler")]
        public virtual unsafe string ToStringEncodedJsonObject()
        {
            return JNIEnv.GetString(JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod("toStringEncodedJsonObject.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Nested Java class NexusEvent$Builder, mapped the same way as the outer class and with no
        /// Java wrapper class produced for it.
        /// </summary>
        [Register("io/intercom/android/nexus/NexusEvent$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            /// <summary>
            /// Separate member table for the builder class, so builder method signatures are
            /// resolved against the $Builder Java class and not NexusEvent.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/nexus/NexusEvent$Builder", typeof(NexusEvent.Builder));

            internal static IntPtr class_ref
            {
                get => _members.JniPeerType.PeerReference.Handle;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get => _members;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get => _members.JniPeerType.PeerReference.Handle;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get => _members.ManagedPeerType;
            }

            /// <summary>
            /// The only constructor declared here wraps an existing Java reference, so managed code
            /// receives builders from Java calls or from a subclass rather than creating them
            /// directly.
            /// </summary>
            protected Builder(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Delegate cache for the build callback.
            /// </summary>
            static Delegate cb_build;

            static Delegate GetBuildHandler()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_Build));
                return cb_build;
            }

            /// <summary>
            /// Java-to-managed route for build: the builder wrapper is borrowed, and the managed
            /// Build result is handed back as a new local reference.
            /// </summary>
            static IntPtr n_Build(IntPtr jnienv, IntPtr native__this)
            {
                var __this = GetObject<NexusEvent.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.Build());
            }

            /// <summary>
            /// Calls the Java build method and wraps the resulting NexusEvent, taking over its
            /// local reference.
            /// </summary>
            [Register("build", "()Lio/intercom/android/nexus/NexusEvent;", "GetBuildHandler")]
            public virtual unsafe NexusEvent Build()
            {
                return GetObject<NexusEvent>(JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod("build.()Lio/intercom/android/nexus/NexusEvent;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for the withEventData callback; its delegate type carries one extra
            /// object argument, hence _PPL_L rather than _PP_L.
            /// </summary>
            static Delegate cb_withEventData_Lio_intercom_android_nexus_EventData_;

            static Delegate GetWithEventData_Lio_intercom_android_nexus_EventData_Handler()
            {
                if (cb_withEventData_Lio_intercom_android_nexus_EventData_ == null)
                    cb_withEventData_Lio_intercom_android_nexus_EventData_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_WithEventData_Lio_intercom_android_nexus_EventData_));
                return cb_withEventData_Lio_intercom_android_nexus_EventData_;
            }

            /// <summary>
            /// Both the builder and the eventData argument are borrowed from the Java caller, so
            /// each is wrapped with DoNotTransfer and neither reference is released here.
            /// </summary>
            static IntPtr n_WithEventData_Lio_intercom_android_nexus_EventData_(IntPtr jnienv, IntPtr native__this, IntPtr native_eventData)
            {
                var __this = GetObject<NexusEvent.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var eventData = GetObject<EventData>(native_eventData, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.WithEventData(eventData));
            }

            /// <summary>
            /// Returns the Builder the Java method gives back, which allows chained calls; whether
            /// it is the same Java object as this is decided on the Java side.
            /// </summary>
            [Register("withEventData", "(Lio/intercom/android/nexus/EventData;)Lio/intercom/android/nexus/NexusEvent$Builder;", "GetWithEventData_Lio_intercom_android_nexus_EventData_Handler")]
            public virtual unsafe NexusEvent.Builder WithEventData(EventData eventData)
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null eventData is passed to Java as a Java null.
                    __args[0] = new JniArgumentValue((eventData == null) ? IntPtr.Zero : ((Java.Lang.Object)eventData).Handle);
                    var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod("withEventData.(Lio/intercom/android/nexus/EventData;)Lio/intercom/android/nexus/NexusEvent$Builder;", this, __args);
                    return GetObject<NexusEvent.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Keeps eventData reachable until the Java call returns, since only its raw
                    // handle is stored in the argument array.
                    GC.KeepAlive(eventData);
                }
            }

            /// <summary>
            /// Delegate cache for the withTopics callback.
            /// </summary>
            static Delegate cb_withTopics_Ljava_util_List_;

            static Delegate GetWithTopics_Ljava_util_List_Handler()
            {
                if (cb_withTopics_Ljava_util_List_ == null)
                    cb_withTopics_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_WithTopics_Ljava_util_List_));
                return cb_withTopics_Ljava_util_List_;
            }

            /// <summary>
            /// The incoming list reference belongs to the Java caller, so it is wrapped with
            /// DoNotTransfer and left for Java to release.
            /// </summary>
            static IntPtr n_WithTopics_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_topics)
            {
                var __this = GetObject<NexusEvent.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var topics = JavaList<string>.FromJniHandle(native_topics, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.WithTopics(topics));
            }

            [Register("withTopics", "(Ljava/util/List;)Lio/intercom/android/nexus/NexusEvent$Builder;", "GetWithTopics_Ljava_util_List_Handler")]
            public virtual unsafe NexusEvent.Builder WithTopics(IList<string> topics)
            {
                // The managed list is copied into a new Java list handle, which is deleted in the
                // finally block once withTopics returns.
                IntPtr native_topics = JavaList<string>.ToLocalJniHandle(topics);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_topics);
                    var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod("withTopics.(Ljava/util/List;)Lio/intercom/android/nexus/NexusEvent$Builder;", this, __args);
                    return GetObject<NexusEvent.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_topics);
                    GC.KeepAlive(topics);
                }
            }

            /// <summary>
            /// Delegate cache for the withUserId callback.
            /// </summary>
            static Delegate cb_withUserId_Ljava_lang_String_;

            static Delegate GetWithUserId_Ljava_lang_String_Handler()
            {
                if (cb_withUserId_Ljava_lang_String_ == null)
                    cb_withUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_WithUserId_Ljava_lang_String_));
                return cb_withUserId_Ljava_lang_String_;
            }

            /// <summary>
            /// Copies the incoming Java string into a managed string without taking its reference,
            /// then returns the builder from WithUserId as a new local reference.
            /// </summary>
            static IntPtr n_WithUserId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_userId)
            {
                var __this = GetObject<NexusEvent.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var userId = JNIEnv.GetString(native_userId, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.WithUserId(userId));
            }

            [Register("withUserId", "(Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent$Builder;", "GetWithUserId_Ljava_lang_String_Handler")]
            public virtual unsafe NexusEvent.Builder WithUserId(string userId)
            {
                // userId is copied into a new Java string that lives only for this call and is
                // deleted in the finally block.
                IntPtr native_userId = JNIEnv.NewString(userId);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_userId);
                    var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod("withUserId.(Ljava/lang/String;)Lio/intercom/android/nexus/NexusEvent$Builder;", this, __args);
                    return GetObject<NexusEvent.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_userId);
                }
            }
        }
    }
}
