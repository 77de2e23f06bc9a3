/*
 * Exposes a Java view-holder object to managed code as a set of read/write properties: one per
 * block kind, plus an integer Layout. Each property forwards to the matching Java getter or setter
 * through JNI. Each property also has a reverse path: a cached delegate field, a handler factory
 * named in the accessor's Register attribute, and an n_ method that Java calls when a managed
 * subclass overrides that accessor. Calls from managed code go through the shared _members table,
 * which resolves each Java method by a "name.signature" key. Object values cross the boundary as
 * JNI handles, so getters take ownership of returned local references and setters keep their
 * argument alive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Views;
using Android.Widget;
using IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces;
using ViewHolder = IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder;

namespace IO.Intercom.Android.Sdk.Blocks.Lib
{
    /// <summary>
    /// Binds this managed type to the Java class with this JNI name. DoNotGenerateAcw tells the
    /// build not to emit a Java wrapper class for this type, because the Java class already exists
    /// and this type mirrors it. Deriving from Java.Lang.Object gives every instance a Handle that
    /// refers to its Java counterpart, and all accessors below work through that handle.
    /// </summary>
    [global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/lib/BlocksViewHolder", DoNotGenerateAcw=true)]
    public class BlocksViewHolder : global::Java.Lang.Object
    {
        /// <summary>
        /// Caches the JNI-callable delegate that routes Java calls of getAttachmentList into
        /// managed code. It stays null until the runtime first asks for the handler, and the static
        /// field keeps the delegate reachable so native code can keep pointing at it.
        /// </summary>
        static Delegate cb_getAttachmentList;
#pragma warning disable 0169
        static Delegate GetGetAttachmentListHandler()
        {
            // Builds the delegate only on the first request; later requests reuse the stored
            // instance instead of wrapping n_GetAttachmentList again.
            if (cb_getAttachmentList == null)
                cb_getAttachmentList = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetAttachmentList);
            return cb_getAttachmentList;
        }

        /// <summary>
        /// Native entry point for getAttachmentList on objects whose managed type overrides
        /// AttachmentList. jnienv is the JNI environment pointer and native__this is the reference
        /// to the Java object being called.
        /// </summary>
        static IntPtr n_GetAttachmentList(IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed peer for the Java object. DoNotTransfer leaves the incoming
            // reference alone, because references passed into a native method belong to the JNI
            // call frame and are freed when it returns.
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the virtual property, so a managed override supplies the value. The result
            // goes back to Java as a new local reference to its Java side, which Java then owns.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AttachmentList);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the reverse path of setAttachmentList, filled in lazily by the
        /// factory below in the same way as the getter's delegate.
        /// </summary>
        static Delegate cb_setAttachmentList_Lio_intercom_android_sdk_blocks_lib_interfaces_AttachmentListBlock_;
#pragma warning disable 0169
        /// <summary>
        /// The runtime finds this factory by the name in the setter's Register attribute. The
        /// suffix spells out the Java parameter type, so a setter overload taking another type
        /// would get a handler with a different name.
        /// </summary>
        static Delegate GetSetAttachmentList_Lio_intercom_android_sdk_blocks_lib_interfaces_AttachmentListBlock_Handler()
        {
            if (cb_setAttachmentList_Lio_intercom_android_sdk_blocks_lib_interfaces_AttachmentListBlock_ == null)
                cb_setAttachmentList_Lio_intercom_android_sdk_blocks_lib_interfaces_AttachmentListBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetAttachmentList_Lio_intercom_android_sdk_blocks_lib_interfaces_AttachmentListBlock_);
            return cb_setAttachmentList_Lio_intercom_android_sdk_blocks_lib_interfaces_AttachmentListBlock_;
        }

        /// <summary>
        /// Called from Java with the target object and the new attachment-list reference. Both are
        /// borrowed references owned by the JNI call frame.
        /// </summary>
        static void n_SetAttachmentList_Lio_intercom_android_sdk_blocks_lib_interfaces_AttachmentListBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_attachmentList)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the argument as the interface type without taking ownership of its reference.
            // A Java null arrives as a zero handle and becomes a null managed value.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IAttachmentListBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IAttachmentListBlock>(native_attachmentList, JniHandleOwnership.DoNotTransfer);
            // Assigns through the virtual setter, so a managed override of AttachmentList receives
            // the value that Java passed in.
            __this.AttachmentList = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Virtual so that a managed subclass can replace either accessor. The property is marked
        /// unsafe only because the setter builds its argument block with stackalloc.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IAttachmentListBlock AttachmentList {
            // Links the getter to the Java method getAttachmentList, whose JNI signature takes no
            // arguments and returns an AttachmentListBlock. It also names the handler factory used
            // when a subclass overrides the getter.
            [Register ("getAttachmentList", "()Lio/intercom/android/sdk/blocks/lib/interfaces/AttachmentListBlock;", "GetGetAttachmentListHandler")]
            get {
                // Key that _members uses to find the Java method: the method name, a dot, then the
                // JNI signature. A mismatch with the Java class is only found when the call runs,
                // not when the code builds.
                const string __id = "getAttachmentList.()Lio/intercom/android/sdk/blocks/lib/interfaces/AttachmentListBlock;";
                try {
                    // Dispatches as a Java virtual call with no arguments, so a Java-side override
                    // of getAttachmentList runs if one exists. __rm holds a JNI local reference,
                    // with a zero handle for Java null.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // TransferLocalRef lets the wrapper take over the local reference returned by
                    // the call, so the reference does not pile up in the current JNI frame when
                    // the getter is called often. A zero handle yields null.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IAttachmentListBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Links the setter to setAttachmentList, which takes one AttachmentListBlock and
            // returns void, as the trailing V in the signature shows.
            [Register ("setAttachmentList", "(Lio/intercom/android/sdk/blocks/lib/interfaces/AttachmentListBlock;)V", "GetSetAttachmentList_Lio_intercom_android_sdk_blocks_lib_interfaces_AttachmentListBlock_Handler")]
            set {
                const string __id = "setAttachmentList.(Lio/intercom/android/sdk/blocks/lib/interfaces/AttachmentListBlock;)V";
                try {
                    // Reserves room for exactly one JNI argument on the stack. The block is
                    // released automatically when the setter returns, so there is nothing to free
                    // in the finally clause.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Sends Java null when value is null. Otherwise the cast to Java.Lang.Object
                    // exposes the handle, so a value that implements the interface without
                    // deriving from Java.Lang.Object throws InvalidCastException here, before any
                    // Java call.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    // Calls setAttachmentList virtually on this object's Java side, passing the
                    // single prepared argument.
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value reachable until the Java call has returned. Only its raw handle
                    // was passed, and collecting the wrapper during the call could release the
                    // reference that the handle stands for.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Lazily filled delegate that lets Java reach a managed override of the Button getter
        /// through n_GetButton.
        /// </summary>
        static Delegate cb_getButton;
#pragma warning disable 0169
        /// <summary>
        /// Handler factory named by the Register attribute on the Button getter. It follows the
        /// same create-once, then reuse pattern as every other handler factory in this class.
        /// </summary>
        static Delegate GetGetButtonHandler()
        {
            if (cb_getButton == null)
                cb_getButton = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetButton);
            return cb_getButton;
        }

        /// <summary>
        /// Runs when Java calls getButton on an object whose managed type overrides Button. It
        /// resolves the managed peer, reads the property, and returns a fresh local reference.
        /// </summary>
        static IntPtr n_GetButton(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Button produces a null Java result. A non-null one becomes a new local
            // reference that the Java caller owns, while the managed wrapper stays alive on its
            // own.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Button);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setButton callback. Its name repeats the Java parameter type,
        /// matching the handler factory's name.
        /// </summary>
        static Delegate cb_setButton_Lio_intercom_android_sdk_blocks_lib_interfaces_ButtonBlock_;
#pragma warning disable 0169
        static Delegate GetSetButton_Lio_intercom_android_sdk_blocks_lib_interfaces_ButtonBlock_Handler()
        {
            if (cb_setButton_Lio_intercom_android_sdk_blocks_lib_interfaces_ButtonBlock_ == null)
                cb_setButton_Lio_intercom_android_sdk_blocks_lib_interfaces_ButtonBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetButton_Lio_intercom_android_sdk_blocks_lib_interfaces_ButtonBlock_);
            return cb_setButton_Lio_intercom_android_sdk_blocks_lib_interfaces_ButtonBlock_;
        }

        /// <summary>
        /// Java-to-managed bridge for setButton. Both incoming handles are borrowed, so neither
        /// wrapper built from them takes ownership.
        /// </summary>
        static void n_SetButton_Lio_intercom_android_sdk_blocks_lib_interfaces_ButtonBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_button)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument is wrapped as IButtonBlock. A Java null yields a null managed value,
            // which the property then receives unchanged.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IButtonBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IButtonBlock>(native_button, JniHandleOwnership.DoNotTransfer);
            __this.Button = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to getButton and setButton on the Java object; overriding it in a managed
        /// subclass also routes Java callers to the override through the n_ methods above.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IButtonBlock Button {
            [Register ("getButton", "()Lio/intercom/android/sdk/blocks/lib/interfaces/ButtonBlock;", "GetGetButtonHandler")]
            get {
                const string __id = "getButton.()Lio/intercom/android/sdk/blocks/lib/interfaces/ButtonBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The returned local reference is owned by the new wrapper after this call, so
                    // the reference must not be released again elsewhere.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IButtonBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setButton", "(Lio/intercom/android/sdk/blocks/lib/interfaces/ButtonBlock;)V", "GetSetButton_Lio_intercom_android_sdk_blocks_lib_interfaces_ButtonBlock_Handler")]
            set {
                const string __id = "setButton.(Lio/intercom/android/sdk/blocks/lib/interfaces/ButtonBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The null check stands in for a JNI null. Without it, reading Handle through
                    // the cast would throw NullReferenceException on a null value.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Holds the button wrapper alive across the Java call, so its handle stays
                    // valid while Java reads the argument.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getCode that should reach a managed override of Code.
        /// </summary>
        static Delegate cb_getCode;
#pragma warning disable 0169
        /// <summary>
        /// Returns the stored delegate, building it from n_GetCode the first time. The runtime
        /// finds this method by the name given in the Code getter's Register attribute.
        /// </summary>
        static Delegate GetGetCodeHandler()
        {
            if (cb_getCode == null)
                cb_getCode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCode);
            return cb_getCode;
        }

        /// <summary>
        /// The Code counterpart of n_GetAttachmentList: it borrows the Java this reference, reads
        /// the virtual Code property, and converts the result to a JNI local reference.
        /// </summary>
        static IntPtr n_GetCode(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Code);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setCode callback into managed code.
        /// </summary>
        static Delegate cb_setCode_Lio_intercom_android_sdk_blocks_lib_interfaces_CodeBlock_;
#pragma warning disable 0169
        static Delegate GetSetCode_Lio_intercom_android_sdk_blocks_lib_interfaces_CodeBlock_Handler()
        {
            if (cb_setCode_Lio_intercom_android_sdk_blocks_lib_interfaces_CodeBlock_ == null)
                cb_setCode_Lio_intercom_android_sdk_blocks_lib_interfaces_CodeBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetCode_Lio_intercom_android_sdk_blocks_lib_interfaces_CodeBlock_);
            return cb_setCode_Lio_intercom_android_sdk_blocks_lib_interfaces_CodeBlock_;
        }

        /// <summary>
        /// Receives the Java object and the code-block argument as borrowed handles. It never
        /// releases either handle, because the JNI frame owns them.
        /// </summary>
        static void n_SetCode_Lio_intercom_android_sdk_blocks_lib_interfaces_CodeBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_code)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Maps the incoming handle onto the ICodeBlock interface. Java null comes through as a
            // null managed reference.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ICodeBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ICodeBlock>(native_code, JniHandleOwnership.DoNotTransfer);
            // Uses the virtual setter, so an override in a managed subclass sees the value Java
            // passed.
            __this.Code = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read and write go straight to the Java getCode and setCode methods; nothing is cached on
        /// the managed side, so each read makes a fresh JNI call.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ICodeBlock Code {
            [Register ("getCode", "()Lio/intercom/android/sdk/blocks/lib/interfaces/CodeBlock;", "GetGetCodeHandler")]
            get {
                // For example, the key for this getter is "getCode" plus "." plus
                // "()Lio/intercom/android/sdk/blocks/lib/interfaces/CodeBlock;", exactly the
                // string on this line.
                const string __id = "getCode.()Lio/intercom/android/sdk/blocks/lib/interfaces/CodeBlock;";
                try {
                    // No arguments are passed, hence the null argument pointer. The call returns a
                    // local reference, or a zero handle when the Java method returns null.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ICodeBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setCode", "(Lio/intercom/android/sdk/blocks/lib/interfaces/CodeBlock;)V", "GetSetCode_Lio_intercom_android_sdk_blocks_lib_interfaces_CodeBlock_Handler")]
            set {
                const string __id = "setCode.(Lio/intercom/android/sdk/blocks/lib/interfaces/CodeBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Converts value to its JNI handle, or to a zero handle for null, before the
                    // Java setter runs.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // The finally clause runs even if the Java setter throws, so the argument
                    // stays reachable for the whole call on both paths.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getConversationRating on a managed subclass.
        /// </summary>
        static Delegate cb_getConversationRating;
#pragma warning disable 0169
        /// <summary>
        /// Factory named "GetGetConversationRatingHandler" in the getter's Register attribute. It
        /// builds the delegate once and returns the stored one afterwards.
        /// </summary>
        static Delegate GetGetConversationRatingHandler()
        {
            if (cb_getConversationRating == null)
                cb_getConversationRating = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetConversationRating);
            return cb_getConversationRating;
        }

        /// <summary>
        /// Bridges getConversationRating from Java to the managed ConversationRating getter for
        /// subclasses that override it.
        /// </summary>
        static IntPtr n_GetConversationRating(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a new local reference to the rating block. Java receives a handle, not the
            // managed object.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ConversationRating);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the reverse path of setConversationRating.
        /// </summary>
        static Delegate cb_setConversationRating_Lio_intercom_android_sdk_blocks_lib_interfaces_ConversationRatingBlock_;
#pragma warning disable 0169
        static Delegate GetSetConversationRating_Lio_intercom_android_sdk_blocks_lib_interfaces_ConversationRatingBlock_Handler()
        {
            if (cb_setConversationRating_Lio_intercom_android_sdk_blocks_lib_interfaces_ConversationRatingBlock_ == null)
                cb_setConversationRating_Lio_intercom_android_sdk_blocks_lib_interfaces_ConversationRatingBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetConversationRating_Lio_intercom_android_sdk_blocks_lib_interfaces_ConversationRatingBlock_);
            return cb_setConversationRating_Lio_intercom_android_sdk_blocks_lib_interfaces_ConversationRatingBlock_;
        }

        /// <summary>
        /// Called from Java for setConversationRating. native_conversationRating is a borrowed
        /// reference and may be zero for Java null.
        /// </summary>
        static void n_SetConversationRating_Lio_intercom_android_sdk_blocks_lib_interfaces_ConversationRatingBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_conversationRating)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the handle as IConversationRatingBlock with DoNotTransfer, leaving reference
            // ownership with JNI.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IConversationRatingBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IConversationRatingBlock>(native_conversationRating, JniHandleOwnership.DoNotTransfer);
            __this.ConversationRating = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java rating-block accessors. Each read builds or finds a wrapper for
        /// whatever object Java currently holds.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IConversationRatingBlock ConversationRating {
            [Register ("getConversationRating", "()Lio/intercom/android/sdk/blocks/lib/interfaces/ConversationRatingBlock;", "GetGetConversationRatingHandler")]
            get {
                const string __id = "getConversationRating.()Lio/intercom/android/sdk/blocks/lib/interfaces/ConversationRatingBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The resulting wrapper owns the local reference that the virtual call
                    // produced.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IConversationRatingBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setConversationRating", "(Lio/intercom/android/sdk/blocks/lib/interfaces/ConversationRatingBlock;)V", "GetSetConversationRating_Lio_intercom_android_sdk_blocks_lib_interfaces_ConversationRatingBlock_Handler")]
            set {
                const string __id = "setConversationRating.(Lio/intercom/android/sdk/blocks/lib/interfaces/ConversationRatingBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Passes the rating block's handle, or a zero handle when value is null, as
                    // the only JNI argument.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the rating-block wrapper reachable until setConversationRating has
                    // returned on the Java side.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getFacebookButton that should reach a managed override
        /// of FacebookButton.
        /// </summary>
        static Delegate cb_getFacebookButton;
#pragma warning disable 0169
        /// <summary>
        /// Runtime lookup target for the FacebookButton getter's handler. It creates the delegate
        /// on first use only.
        /// </summary>
        static Delegate GetGetFacebookButtonHandler()
        {
            if (cb_getFacebookButton == null)
                cb_getFacebookButton = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetFacebookButton);
            return cb_getFacebookButton;
        }

        /// <summary>
        /// Java-to-managed path for getFacebookButton. It borrows the this reference, reads the
        /// virtual property, and returns a new local reference.
        /// </summary>
        static IntPtr n_GetFacebookButton(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.FacebookButton);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setFacebookButton callback.
        /// </summary>
        static Delegate cb_setFacebookButton_Lio_intercom_android_sdk_blocks_lib_interfaces_FacebookBlock_;
#pragma warning disable 0169
        static Delegate GetSetFacebookButton_Lio_intercom_android_sdk_blocks_lib_interfaces_FacebookBlock_Handler()
        {
            if (cb_setFacebookButton_Lio_intercom_android_sdk_blocks_lib_interfaces_FacebookBlock_ == null)
                cb_setFacebookButton_Lio_intercom_android_sdk_blocks_lib_interfaces_FacebookBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetFacebookButton_Lio_intercom_android_sdk_blocks_lib_interfaces_FacebookBlock_);
            return cb_setFacebookButton_Lio_intercom_android_sdk_blocks_lib_interfaces_FacebookBlock_;
        }

        /// <summary>
        /// Handles setFacebookButton calls from Java. Both handle parameters are borrowed from the
        /// JNI call frame.
        /// </summary>
        static void n_SetFacebookButton_Lio_intercom_android_sdk_blocks_lib_interfaces_FacebookBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_facebookButton)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument is exposed as IFacebookBlock. Java null becomes a null managed value.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IFacebookBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IFacebookBlock>(native_facebookButton, JniHandleOwnership.DoNotTransfer);
            __this.FacebookButton = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Gets and sets the Java object's FacebookBlock through getFacebookButton and
        /// setFacebookButton, using the same pattern as the other object-typed properties.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IFacebookBlock FacebookButton {
            [Register ("getFacebookButton", "()Lio/intercom/android/sdk/blocks/lib/interfaces/FacebookBlock;", "GetGetFacebookButtonHandler")]
            get {
                const string __id = "getFacebookButton.()Lio/intercom/android/sdk/blocks/lib/interfaces/FacebookBlock;";
                try {
                    // Java virtual call with no arguments, keyed by the constant above, returning
                    // a local reference or zero.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IFacebookBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setFacebookButton", "(Lio/intercom/android/sdk/blocks/lib/interfaces/FacebookBlock;)V", "GetSetFacebookButton_Lio_intercom_android_sdk_blocks_lib_interfaces_FacebookBlock_Handler")]
            set {
                const string __id = "setFacebookButton.(Lio/intercom/android/sdk/blocks/lib/interfaces/FacebookBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The cast to Java.Lang.Object is needed because the interface type exposes no
                    // handle of its own.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Prevents collection of value while Java may still be using the raw handle
                    // passed in the argument block.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getHeading that reach a managed override of Heading.
        /// </summary>
        static Delegate cb_getHeading;
#pragma warning disable 0169
        /// <summary>
        /// Factory the runtime calls, by the name in the Heading getter's Register attribute, when
        /// it registers a managed override.
        /// </summary>
        static Delegate GetGetHeadingHandler()
        {
            if (cb_getHeading == null)
                cb_getHeading = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetHeading);
            return cb_getHeading;
        }

        /// <summary>
        /// Bridges getHeading from Java to the managed Heading getter. The returned handle is a
        /// fresh local reference.
        /// </summary>
        static IntPtr n_GetHeading(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Heading);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the reverse path of setHeading.
        /// </summary>
        static Delegate cb_setHeading_Lio_intercom_android_sdk_blocks_lib_interfaces_HeadingBlock_;
#pragma warning disable 0169
        static Delegate GetSetHeading_Lio_intercom_android_sdk_blocks_lib_interfaces_HeadingBlock_Handler()
        {
            if (cb_setHeading_Lio_intercom_android_sdk_blocks_lib_interfaces_HeadingBlock_ == null)
                cb_setHeading_Lio_intercom_android_sdk_blocks_lib_interfaces_HeadingBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetHeading_Lio_intercom_android_sdk_blocks_lib_interfaces_HeadingBlock_);
            return cb_setHeading_Lio_intercom_android_sdk_blocks_lib_interfaces_HeadingBlock_;
        }

        /// <summary>
        /// Called from Java for setHeading. native_heading is borrowed, so the wrapper created from
        /// it does not free it.
        /// </summary>
        static void n_SetHeading_Lio_intercom_android_sdk_blocks_lib_interfaces_HeadingBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_heading)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Turns the borrowed heading handle into an IHeadingBlock; a zero handle yields null.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IHeadingBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IHeadingBlock>(native_heading, JniHandleOwnership.DoNotTransfer);
            __this.Heading = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to getHeading and setHeading; a managed override changes what both managed
        /// callers and Java callers see.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IHeadingBlock Heading {
            [Register ("getHeading", "()Lio/intercom/android/sdk/blocks/lib/interfaces/HeadingBlock;", "GetGetHeadingHandler")]
            get {
                const string __id = "getHeading.()Lio/intercom/android/sdk/blocks/lib/interfaces/HeadingBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Takes ownership of the returned local reference. A zero handle from a null
                    // Java result produces null.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IHeadingBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setHeading", "(Lio/intercom/android/sdk/blocks/lib/interfaces/HeadingBlock;)V", "GetSetHeading_Lio_intercom_android_sdk_blocks_lib_interfaces_HeadingBlock_Handler")]
            set {
                const string __id = "setHeading.(Lio/intercom/android/sdk/blocks/lib/interfaces/HeadingBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // One argument, the heading block's handle, with a zero handle standing in for
                    // null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the heading wrapper alive through the JNI call.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getImage that reach a managed override of Image.
        /// </summary>
        static Delegate cb_getImage;
#pragma warning disable 0169
        /// <summary>
        /// Create-once factory, found by the name in the Image getter's Register attribute.
        /// </summary>
        static Delegate GetGetImageHandler()
        {
            if (cb_getImage == null)
                cb_getImage = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetImage);
            return cb_getImage;
        }

        /// <summary>
        /// Routes getImage from Java into the managed Image getter and returns its value as a new
        /// local reference.
        /// </summary>
        static IntPtr n_GetImage(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Image);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setImage callback into managed code.
        /// </summary>
        static Delegate cb_setImage_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageBlock_;
#pragma warning disable 0169
        static Delegate GetSetImage_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageBlock_Handler()
        {
            if (cb_setImage_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageBlock_ == null)
                cb_setImage_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetImage_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageBlock_);
            return cb_setImage_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageBlock_;
        }

        /// <summary>
        /// Handles setImage from Java with borrowed handles for the object and the image block.
        /// </summary>
        static void n_SetImage_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_image)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the image block as IImageBlock without taking its reference.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IImageBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IImageBlock>(native_image, JniHandleOwnership.DoNotTransfer);
            __this.Image = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads and writes the Java object's ImageBlock through getImage and setImage.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IImageBlock Image {
            [Register ("getImage", "()Lio/intercom/android/sdk/blocks/lib/interfaces/ImageBlock;", "GetGetImageHandler")]
            get {
                const string __id = "getImage.()Lio/intercom/android/sdk/blocks/lib/interfaces/ImageBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The returned local reference passes to the new wrapper, which releases it
                    // from the JNI frame.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IImageBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setImage", "(Lio/intercom/android/sdk/blocks/lib/interfaces/ImageBlock;)V", "GetSetImage_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageBlock_Handler")]
            set {
                const string __id = "setImage.(Lio/intercom/android/sdk/blocks/lib/interfaces/ImageBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Converts value to a handle, or to a zero handle for null, for the single JNI
                    // argument.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value alive until setImage has returned, because only its handle went
                    // to Java.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getImageText that reach a managed override of
        /// ImageText.
        /// </summary>
        static Delegate cb_getImageText;
#pragma warning disable 0169
        /// <summary>
        /// Factory the runtime finds by the name "GetGetImageTextHandler". It creates the delegate
        /// the first time only.
        /// </summary>
        static Delegate GetGetImageTextHandler()
        {
            if (cb_getImageText == null)
                cb_getImageText = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetImageText);
            return cb_getImageText;
        }

        /// <summary>
        /// Bridges getImageText from Java into the managed ImageText getter.
        /// </summary>
        static IntPtr n_GetImageText(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ImageText);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the reverse path of setImageText.
        /// </summary>
        static Delegate cb_setImageText_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageTextBlock_;
#pragma warning disable 0169
        static Delegate GetSetImageText_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageTextBlock_Handler()
        {
            if (cb_setImageText_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageTextBlock_ == null)
                cb_setImageText_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageTextBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetImageText_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageTextBlock_);
            return cb_setImageText_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageTextBlock_;
        }

        /// <summary>
        /// Called from Java for setImageText. native_imageText is a borrowed reference that may be
        /// zero.
        /// </summary>
        static void n_SetImageText_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageTextBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_imageText)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Maps the handle onto IImageTextBlock with no change of ownership.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IImageTextBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IImageTextBlock>(native_imageText, JniHandleOwnership.DoNotTransfer);
            __this.ImageText = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java getImageText and setImageText methods, following the same ownership
        /// rules as the other block properties.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IImageTextBlock ImageText {
            [Register ("getImageText", "()Lio/intercom/android/sdk/blocks/lib/interfaces/ImageTextBlock;", "GetGetImageTextHandler")]
            get {
                const string __id = "getImageText.()Lio/intercom/android/sdk/blocks/lib/interfaces/ImageTextBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Wraps the returned local reference and takes ownership of it.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IImageTextBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setImageText", "(Lio/intercom/android/sdk/blocks/lib/interfaces/ImageTextBlock;)V", "GetSetImageText_Lio_intercom_android_sdk_blocks_lib_interfaces_ImageTextBlock_Handler")]
            set {
                const string __id = "setImageText.(Lio/intercom/android/sdk/blocks/lib/interfaces/ImageTextBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null value becomes a zero handle, which Java receives as null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Ensures the image-text wrapper outlives the Java call that uses its handle.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getLayout. Unlike the object-typed properties, its
        /// delegate returns a plain int.
        /// </summary>
        static Delegate cb_getLayout;
#pragma warning disable 0169
        /// <summary>
        /// Builds a delegate whose signature is (IntPtr, IntPtr) returning int, matching the JNI
        /// signature "()I". No handle conversion is needed for the return value.
        /// </summary>
        static Delegate GetGetLayoutHandler()
        {
            if (cb_getLayout == null)
                cb_getLayout = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetLayout);
            return cb_getLayout;
        }

        /// <summary>
        /// Returns the int from the virtual Layout getter directly. Primitive values cross JNI by
        /// value, so no local reference is created.
        /// </summary>
        static int n_GetLayout(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Layout;
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for setLayout. The "_I" suffix comes from the JNI type code for int in
        /// the setter's signature "(I)V".
        /// </summary>
        static Delegate cb_setLayout_I;
#pragma warning disable 0169
        /// <summary>
        /// Factory named "GetSetLayout_IHandler" in the setter's Register attribute. It wraps
        /// n_SetLayout_I on first use.
        /// </summary>
        static Delegate GetSetLayout_IHandler()
        {
            if (cb_setLayout_I == null)
                cb_setLayout_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetLayout_I);
            return cb_setLayout_I;
        }

        /// <summary>
        /// Receives the new layout as a plain int, so there is no incoming object reference to
        /// wrap.
        /// </summary>
        static void n_SetLayout_I(IntPtr jnienv, IntPtr native__this, int layout)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Assigns through the virtual setter, so a managed override of Layout sees the value
            // from Java unchanged.
            __this.Layout = layout;
        }
#pragma warning restore 0169

        /// <summary>
        /// An int property forwarded to getLayout and setLayout. No null handling or ownership
        /// rules apply, so it is simpler than the block properties.
        /// </summary>
        public virtual unsafe int Layout {
            // JNI signature "()I" means no arguments and an int result.
            [Register ("getLayout", "()I", "GetGetLayoutHandler")]
            get {
                // Here the key is simply "getLayout" plus "." plus "()I", giving "getLayout.()I".
                const string __id = "getLayout.()I";
                try {
                    // Uses the Int32 variant of the virtual call, which returns the Java int
                    // directly instead of a reference.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                    // The value is returned as is; for example, if the Java getter yields 3, this
                    // getter returns 3 with no conversion.
                    return __rm;
                } finally {
                }
            }
            // JNI signature "(I)V": one int argument and a void result.
            [Register ("setLayout", "(I)V", "GetSetLayout_IHandler")]
            set {
                const string __id = "setLayout.(I)V";
                try {
                    // Still allocates a one-slot argument block, even though the argument is a
                    // primitive.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Stores the int itself in the argument; setting Layout to 5 passes 5 straight
                    // to setLayout.
                    __args [0] = new JniArgumentValue (value);
                    // The finally clause is empty and there is no KeepAlive, because an int has no
                    // wrapper whose collection could invalidate the call.
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getLink that reach a managed override of Link.
        /// </summary>
        static Delegate cb_getLink;
#pragma warning disable 0169
        /// <summary>
        /// Create-once factory that the runtime finds by the name in the Link getter's Register
        /// attribute.
        /// </summary>
        static Delegate GetGetLinkHandler()
        {
            if (cb_getLink == null)
                cb_getLink = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLink);
            return cb_getLink;
        }

        /// <summary>
        /// Bridges getLink from Java into the managed Link getter and returns a new local
        /// reference.
        /// </summary>
        static IntPtr n_GetLink(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Link);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setLink callback.
        /// </summary>
        static Delegate cb_setLink_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkBlock_;
#pragma warning disable 0169
        static Delegate GetSetLink_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkBlock_Handler()
        {
            if (cb_setLink_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkBlock_ == null)
                cb_setLink_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetLink_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkBlock_);
            return cb_setLink_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkBlock_;
        }

        /// <summary>
        /// Called from Java for setLink with borrowed handles for the object and the link block.
        /// </summary>
        static void n_SetLink_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_link)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the link handle as ILinkBlock; a zero handle gives null.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILinkBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILinkBlock>(native_link, JniHandleOwnership.DoNotTransfer);
            __this.Link = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java getLink and setLink methods.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILinkBlock Link {
            [Register ("getLink", "()Lio/intercom/android/sdk/blocks/lib/interfaces/LinkBlock;", "GetGetLinkHandler")]
            get {
                const string __id = "getLink.()Lio/intercom/android/sdk/blocks/lib/interfaces/LinkBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Takes over the local reference from the virtual call.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILinkBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setLink", "(Lio/intercom/android/sdk/blocks/lib/interfaces/LinkBlock;)V", "GetSetLink_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkBlock_Handler")]
            set {
                const string __id = "setLink.(Lio/intercom/android/sdk/blocks/lib/interfaces/LinkBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // One argument: the link block's handle, or a zero handle for null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the link wrapper reachable until the Java setter has returned.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getLinkList that reach a managed override of LinkList.
        /// </summary>
        static Delegate cb_getLinkList;
#pragma warning disable 0169
        /// <summary>
        /// Factory matched by the name in the LinkList getter's Register attribute.
        /// </summary>
        static Delegate GetGetLinkListHandler()
        {
            if (cb_getLinkList == null)
                cb_getLinkList = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLinkList);
            return cb_getLinkList;
        }

        /// <summary>
        /// Java-to-managed bridge for getLinkList. The result leaves as a new local reference.
        /// </summary>
        static IntPtr n_GetLinkList(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LinkList);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the reverse path of setLinkList.
        /// </summary>
        static Delegate cb_setLinkList_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkListBlock_;
#pragma warning disable 0169
        static Delegate GetSetLinkList_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkListBlock_Handler()
        {
            if (cb_setLinkList_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkListBlock_ == null)
                cb_setLinkList_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkListBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetLinkList_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkListBlock_);
            return cb_setLinkList_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkListBlock_;
        }

        /// <summary>
        /// Handles setLinkList from Java. native_linkList is borrowed and may be zero.
        /// </summary>
        static void n_SetLinkList_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkListBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_linkList)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the argument as ILinkListBlock without taking its reference.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILinkListBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILinkListBlock>(native_linkList, JniHandleOwnership.DoNotTransfer);
            __this.LinkList = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads and writes the Java object's LinkListBlock through getLinkList and setLinkList.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILinkListBlock LinkList {
            [Register ("getLinkList", "()Lio/intercom/android/sdk/blocks/lib/interfaces/LinkListBlock;", "GetGetLinkListHandler")]
            get {
                const string __id = "getLinkList.()Lio/intercom/android/sdk/blocks/lib/interfaces/LinkListBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The new wrapper owns the returned local reference.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILinkListBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setLinkList", "(Lio/intercom/android/sdk/blocks/lib/interfaces/LinkListBlock;)V", "GetSetLinkList_Lio_intercom_android_sdk_blocks_lib_interfaces_LinkListBlock_Handler")]
            set {
                const string __id = "setLinkList.(Lio/intercom/android/sdk/blocks/lib/interfaces/LinkListBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Converts value to its handle, or to a zero handle for null, before calling
                    // setLinkList.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Holds value alive for the duration of the JNI call.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getLocalAttachment that reach a managed override of
        /// LocalAttachment.
        /// </summary>
        static Delegate cb_getLocalAttachment;
#pragma warning disable 0169
        /// <summary>
        /// Factory the runtime finds by the name "GetGetLocalAttachmentHandler".
        /// </summary>
        static Delegate GetGetLocalAttachmentHandler()
        {
            if (cb_getLocalAttachment == null)
                cb_getLocalAttachment = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLocalAttachment);
            return cb_getLocalAttachment;
        }

        /// <summary>
        /// Bridges getLocalAttachment from Java into the managed LocalAttachment getter.
        /// </summary>
        static IntPtr n_GetLocalAttachment(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LocalAttachment);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setLocalAttachment callback.
        /// </summary>
        static Delegate cb_setLocalAttachment_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalAttachmentBlock_;
#pragma warning disable 0169
        static Delegate GetSetLocalAttachment_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalAttachmentBlock_Handler()
        {
            if (cb_setLocalAttachment_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalAttachmentBlock_ == null)
                cb_setLocalAttachment_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalAttachmentBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetLocalAttachment_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalAttachmentBlock_);
            return cb_setLocalAttachment_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalAttachmentBlock_;
        }

        /// <summary>
        /// Called from Java for setLocalAttachment. Both handles belong to the JNI frame.
        /// </summary>
        static void n_SetLocalAttachment_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalAttachmentBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_localAttachment)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Maps the handle to ILocalAttachmentBlock; Java null becomes managed null.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILocalAttachmentBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILocalAttachmentBlock>(native_localAttachment, JniHandleOwnership.DoNotTransfer);
            __this.LocalAttachment = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to getLocalAttachment and setLocalAttachment on the Java object.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILocalAttachmentBlock LocalAttachment {
            [Register ("getLocalAttachment", "()Lio/intercom/android/sdk/blocks/lib/interfaces/LocalAttachmentBlock;", "GetGetLocalAttachmentHandler")]
            get {
                const string __id = "getLocalAttachment.()Lio/intercom/android/sdk/blocks/lib/interfaces/LocalAttachmentBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Takes ownership of the returned local reference; a zero handle yields null.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILocalAttachmentBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setLocalAttachment", "(Lio/intercom/android/sdk/blocks/lib/interfaces/LocalAttachmentBlock;)V", "GetSetLocalAttachment_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalAttachmentBlock_Handler")]
            set {
                const string __id = "setLocalAttachment.(Lio/intercom/android/sdk/blocks/lib/interfaces/LocalAttachmentBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Passes the local-attachment block's handle as the only argument, or a zero
                    // handle for null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value alive until the Java setter has finished with its handle.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getLocalImage that reach a managed override of
        /// LocalImage.
        /// </summary>
        static Delegate cb_getLocalImage;
#pragma warning disable 0169
        /// <summary>
        /// Create-once factory named in the LocalImage getter's Register attribute.
        /// </summary>
        static Delegate GetGetLocalImageHandler()
        {
            if (cb_getLocalImage == null)
                cb_getLocalImage = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLocalImage);
            return cb_getLocalImage;
        }

        /// <summary>
        /// Routes getLocalImage from Java into the managed getter and returns a new local
        /// reference.
        /// </summary>
        static IntPtr n_GetLocalImage(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LocalImage);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the reverse path of setLocalImage.
        /// </summary>
        static Delegate cb_setLocalImage_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalImageBlock_;
#pragma warning disable 0169
        static Delegate GetSetLocalImage_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalImageBlock_Handler()
        {
            if (cb_setLocalImage_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalImageBlock_ == null)
                cb_setLocalImage_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalImageBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetLocalImage_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalImageBlock_);
            return cb_setLocalImage_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalImageBlock_;
        }

        /// <summary>
        /// Handles setLocalImage from Java with borrowed handles.
        /// </summary>
        static void n_SetLocalImage_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalImageBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_localImage)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the local-image handle as ILocalImageBlock without taking ownership.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILocalImageBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILocalImageBlock>(native_localImage, JniHandleOwnership.DoNotTransfer);
            __this.LocalImage = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java getLocalImage and setLocalImage methods.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILocalImageBlock LocalImage {
            [Register ("getLocalImage", "()Lio/intercom/android/sdk/blocks/lib/interfaces/LocalImageBlock;", "GetGetLocalImageHandler")]
            get {
                const string __id = "getLocalImage.()Lio/intercom/android/sdk/blocks/lib/interfaces/LocalImageBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The wrapper returned here owns the local reference from the call.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ILocalImageBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setLocalImage", "(Lio/intercom/android/sdk/blocks/lib/interfaces/LocalImageBlock;)V", "GetSetLocalImage_Lio_intercom_android_sdk_blocks_lib_interfaces_LocalImageBlock_Handler")]
            set {
                const string __id = "setLocalImage.(Lio/intercom/android/sdk/blocks/lib/interfaces/LocalImageBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Converts value to a handle, or to a zero handle for null, for setLocalImage.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the local-image wrapper reachable across the JNI call.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getMessengerCardBlock that reach a managed override of
        /// MessengerCardBlock.
        /// </summary>
        static Delegate cb_getMessengerCardBlock;
#pragma warning disable 0169
        /// <summary>
        /// Factory matched by the name in the MessengerCardBlock getter's Register attribute.
        /// </summary>
        static Delegate GetGetMessengerCardBlockHandler()
        {
            if (cb_getMessengerCardBlock == null)
                cb_getMessengerCardBlock = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetMessengerCardBlock);
            return cb_getMessengerCardBlock;
        }

        /// <summary>
        /// Java-to-managed bridge for getMessengerCardBlock.
        /// </summary>
        static IntPtr n_GetMessengerCardBlock(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.MessengerCardBlock);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setMessengerCardBlock callback.
        /// </summary>
        static Delegate cb_setMessengerCardBlock_Lio_intercom_android_sdk_blocks_lib_interfaces_MessengerCardBlock_;
#pragma warning disable 0169
        static Delegate GetSetMessengerCardBlock_Lio_intercom_android_sdk_blocks_lib_interfaces_MessengerCardBlock_Handler()
        {
            if (cb_setMessengerCardBlock_Lio_intercom_android_sdk_blocks_lib_interfaces_MessengerCardBlock_ == null)
                cb_setMessengerCardBlock_Lio_intercom_android_sdk_blocks_lib_interfaces_MessengerCardBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetMessengerCardBlock_Lio_intercom_android_sdk_blocks_lib_interfaces_MessengerCardBlock_);
            return cb_setMessengerCardBlock_Lio_intercom_android_sdk_blocks_lib_interfaces_MessengerCardBlock_;
        }

        /// <summary>
        /// Called from Java for setMessengerCardBlock. native_messengerCardBlock is borrowed and
        /// may be zero.
        /// </summary>
        static void n_SetMessengerCardBlock_Lio_intercom_android_sdk_blocks_lib_interfaces_MessengerCardBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_messengerCardBlock)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the handle as IMessengerCardBlock with DoNotTransfer.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IMessengerCardBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IMessengerCardBlock>(native_messengerCardBlock, JniHandleOwnership.DoNotTransfer);
            __this.MessengerCardBlock = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Unlike most properties here, the property name keeps the "Block" suffix because the Java
        /// accessors are getMessengerCardBlock and setMessengerCardBlock.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IMessengerCardBlock MessengerCardBlock {
            [Register ("getMessengerCardBlock", "()Lio/intercom/android/sdk/blocks/lib/interfaces/MessengerCardBlock;", "GetGetMessengerCardBlockHandler")]
            get {
                const string __id = "getMessengerCardBlock.()Lio/intercom/android/sdk/blocks/lib/interfaces/MessengerCardBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Takes over the returned local reference.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IMessengerCardBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setMessengerCardBlock", "(Lio/intercom/android/sdk/blocks/lib/interfaces/MessengerCardBlock;)V", "GetSetMessengerCardBlock_Lio_intercom_android_sdk_blocks_lib_interfaces_MessengerCardBlock_Handler")]
            set {
                const string __id = "setMessengerCardBlock.(Lio/intercom/android/sdk/blocks/lib/interfaces/MessengerCardBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // One argument: the card block's handle, or a zero handle for null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value alive until setMessengerCardBlock returns.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getOrderedList that reach a managed override of
        /// OrderedList.
        /// </summary>
        static Delegate cb_getOrderedList;
#pragma warning disable 0169
        /// <summary>
        /// Create-once factory the runtime finds by name from the OrderedList getter's Register
        /// attribute.
        /// </summary>
        static Delegate GetGetOrderedListHandler()
        {
            if (cb_getOrderedList == null)
                cb_getOrderedList = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetOrderedList);
            return cb_getOrderedList;
        }

        /// <summary>
        /// Bridges getOrderedList from Java into the managed getter.
        /// </summary>
        static IntPtr n_GetOrderedList(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OrderedList);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the reverse path of setOrderedList.
        /// </summary>
        static Delegate cb_setOrderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_OrderedListBlock_;
#pragma warning disable 0169
        static Delegate GetSetOrderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_OrderedListBlock_Handler()
        {
            if (cb_setOrderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_OrderedListBlock_ == null)
                cb_setOrderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_OrderedListBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetOrderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_OrderedListBlock_);
            return cb_setOrderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_OrderedListBlock_;
        }

        /// <summary>
        /// Handles setOrderedList from Java with borrowed handles.
        /// </summary>
        static void n_SetOrderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_OrderedListBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_orderedList)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Maps the handle to IOrderedListBlock; a zero handle gives null.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IOrderedListBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IOrderedListBlock>(native_orderedList, JniHandleOwnership.DoNotTransfer);
            __this.OrderedList = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java getOrderedList and setOrderedList methods.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IOrderedListBlock OrderedList {
            [Register ("getOrderedList", "()Lio/intercom/android/sdk/blocks/lib/interfaces/OrderedListBlock;", "GetGetOrderedListHandler")]
            get {
                const string __id = "getOrderedList.()Lio/intercom/android/sdk/blocks/lib/interfaces/OrderedListBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The new wrapper owns the returned local reference.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IOrderedListBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setOrderedList", "(Lio/intercom/android/sdk/blocks/lib/interfaces/OrderedListBlock;)V", "GetSetOrderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_OrderedListBlock_Handler")]
            set {
                const string __id = "setOrderedList.(Lio/intercom/android/sdk/blocks/lib/interfaces/OrderedListBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Converts value to its handle, or to a zero handle for null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the ordered-list wrapper alive for the JNI call.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getParagraph that reach a managed override of
        /// Paragraph.
        /// </summary>
        static Delegate cb_getParagraph;
#pragma warning disable 0169
        /// <summary>
        /// Factory named "GetGetParagraphHandler" in the Paragraph getter's Register attribute.
        /// </summary>
        static Delegate GetGetParagraphHandler()
        {
            if (cb_getParagraph == null)
                cb_getParagraph = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetParagraph);
            return cb_getParagraph;
        }

        /// <summary>
        /// Routes getParagraph from Java into the managed Paragraph getter.
        /// </summary>
        static IntPtr n_GetParagraph(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Paragraph);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setParagraph callback.
        /// </summary>
        static Delegate cb_setParagraph_Lio_intercom_android_sdk_blocks_lib_interfaces_ParagraphBlock_;
#pragma warning disable 0169
        static Delegate GetSetParagraph_Lio_intercom_android_sdk_blocks_lib_interfaces_ParagraphBlock_Handler()
        {
            if (cb_setParagraph_Lio_intercom_android_sdk_blocks_lib_interfaces_ParagraphBlock_ == null)
                cb_setParagraph_Lio_intercom_android_sdk_blocks_lib_interfaces_ParagraphBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetParagraph_Lio_intercom_android_sdk_blocks_lib_interfaces_ParagraphBlock_);
            return cb_setParagraph_Lio_intercom_android_sdk_blocks_lib_interfaces_ParagraphBlock_;
        }

        /// <summary>
        /// Called from Java for setParagraph. native_paragraph is borrowed and may be zero.
        /// </summary>
        static void n_SetParagraph_Lio_intercom_android_sdk_blocks_lib_interfaces_ParagraphBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_paragraph)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the handle as IParagraphBlock without taking its reference.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IParagraphBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IParagraphBlock>(native_paragraph, JniHandleOwnership.DoNotTransfer);
            __this.Paragraph = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads and writes the Java object's ParagraphBlock through getParagraph and setParagraph.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IParagraphBlock Paragraph {
            [Register ("getParagraph", "()Lio/intercom/android/sdk/blocks/lib/interfaces/ParagraphBlock;", "GetGetParagraphHandler")]
            get {
                const string __id = "getParagraph.()Lio/intercom/android/sdk/blocks/lib/interfaces/ParagraphBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Takes ownership of the returned local reference; null maps to null.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IParagraphBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setParagraph", "(Lio/intercom/android/sdk/blocks/lib/interfaces/ParagraphBlock;)V", "GetSetParagraph_Lio_intercom_android_sdk_blocks_lib_interfaces_ParagraphBlock_Handler")]
            set {
                const string __id = "setParagraph.(Lio/intercom/android/sdk/blocks/lib/interfaces/ParagraphBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Passes the paragraph block's handle, or a zero handle for null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value reachable until setParagraph has returned.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getSubheading that reach a managed override of
        /// Subheading.
        /// </summary>
        static Delegate cb_getSubheading;
#pragma warning disable 0169
        /// <summary>
        /// Create-once factory found by the name in the Subheading getter's Register attribute.
        /// </summary>
        static Delegate GetGetSubheadingHandler()
        {
            if (cb_getSubheading == null)
                cb_getSubheading = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSubheading);
            return cb_getSubheading;
        }

        /// <summary>
        /// Bridges getSubheading from Java into the managed getter and returns a new local
        /// reference.
        /// </summary>
        static IntPtr n_GetSubheading(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Subheading);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the reverse path of setSubheading.
        /// </summary>
        static Delegate cb_setSubheading_Lio_intercom_android_sdk_blocks_lib_interfaces_SubheadingBlock_;
#pragma warning disable 0169
        static Delegate GetSetSubheading_Lio_intercom_android_sdk_blocks_lib_interfaces_SubheadingBlock_Handler()
        {
            if (cb_setSubheading_Lio_intercom_android_sdk_blocks_lib_interfaces_SubheadingBlock_ == null)
                cb_setSubheading_Lio_intercom_android_sdk_blocks_lib_interfaces_SubheadingBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetSubheading_Lio_intercom_android_sdk_blocks_lib_interfaces_SubheadingBlock_);
            return cb_setSubheading_Lio_intercom_android_sdk_blocks_lib_interfaces_SubheadingBlock_;
        }

        /// <summary>
        /// Handles setSubheading from Java. Both handles belong to the JNI call frame.
        /// </summary>
        static void n_SetSubheading_Lio_intercom_android_sdk_blocks_lib_interfaces_SubheadingBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_subheading)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Maps the handle to ISubheadingBlock; Java null becomes managed null.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ISubheadingBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ISubheadingBlock>(native_subheading, JniHandleOwnership.DoNotTransfer);
            __this.Subheading = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java getSubheading and setSubheading methods.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ISubheadingBlock Subheading {
            [Register ("getSubheading", "()Lio/intercom/android/sdk/blocks/lib/interfaces/SubheadingBlock;", "GetGetSubheadingHandler")]
            get {
                const string __id = "getSubheading.()Lio/intercom/android/sdk/blocks/lib/interfaces/SubheadingBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The wrapper takes over the local reference from the virtual call.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ISubheadingBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setSubheading", "(Lio/intercom/android/sdk/blocks/lib/interfaces/SubheadingBlock;)V", "GetSetSubheading_Lio_intercom_android_sdk_blocks_lib_interfaces_SubheadingBlock_Handler")]
            set {
                const string __id = "setSubheading.(Lio/intercom/android/sdk/blocks/lib/interfaces/SubheadingBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // One argument: the subheading block's handle, or a zero handle for null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the subheading wrapper alive while Java uses its handle.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getTwitterButton that reach a managed override of
        /// TwitterButton.
        /// </summary>
        static Delegate cb_getTwitterButton;
#pragma warning disable 0169
        /// <summary>
        /// Factory the runtime finds by the name "GetGetTwitterButtonHandler".
        /// </summary>
        static Delegate GetGetTwitterButtonHandler()
        {
            if (cb_getTwitterButton == null)
                cb_getTwitterButton = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTwitterButton);
            return cb_getTwitterButton;
        }

        /// <summary>
        /// Java-to-managed bridge for getTwitterButton.
        /// </summary>
        static IntPtr n_GetTwitterButton(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TwitterButton);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setTwitterButton callback.
        /// </summary>
        static Delegate cb_setTwitterButton_Lio_intercom_android_sdk_blocks_lib_interfaces_TwitterBlock_;
#pragma warning disable 0169
        static Delegate GetSetTwitterButton_Lio_intercom_android_sdk_blocks_lib_interfaces_TwitterBlock_Handler()
        {
            if (cb_setTwitterButton_Lio_intercom_android_sdk_blocks_lib_interfaces_TwitterBlock_ == null)
                cb_setTwitterButton_Lio_intercom_android_sdk_blocks_lib_interfaces_TwitterBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetTwitterButton_Lio_intercom_android_sdk_blocks_lib_interfaces_TwitterBlock_);
            return cb_setTwitterButton_Lio_intercom_android_sdk_blocks_lib_interfaces_TwitterBlock_;
        }

        /// <summary>
        /// Called from Java for setTwitterButton with borrowed handles.
        /// </summary>
        static void n_SetTwitterButton_Lio_intercom_android_sdk_blocks_lib_interfaces_TwitterBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_twitterButton)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the handle as ITwitterBlock with DoNotTransfer.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ITwitterBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ITwitterBlock>(native_twitterButton, JniHandleOwnership.DoNotTransfer);
            __this.TwitterButton = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Gets and sets the Java object's TwitterBlock through getTwitterButton and
        /// setTwitterButton.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ITwitterBlock TwitterButton {
            [Register ("getTwitterButton", "()Lio/intercom/android/sdk/blocks/lib/interfaces/TwitterBlock;", "GetGetTwitterButtonHandler")]
            get {
                const string __id = "getTwitterButton.()Lio/intercom/android/sdk/blocks/lib/interfaces/TwitterBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Takes ownership of the returned local reference.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ITwitterBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setTwitterButton", "(Lio/intercom/android/sdk/blocks/lib/interfaces/TwitterBlock;)V", "GetSetTwitterButton_Lio_intercom_android_sdk_blocks_lib_interfaces_TwitterBlock_Handler")]
            set {
                const string __id = "setTwitterButton.(Lio/intercom/android/sdk/blocks/lib/interfaces/TwitterBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Converts value to a handle, or to a zero handle for null, before the Java
                    // call.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Holds value alive until setTwitterButton has returned.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getUnorderedList that reach a managed override of
        /// UnorderedList.
        /// </summary>
        static Delegate cb_getUnorderedList;
#pragma warning disable 0169
        /// <summary>
        /// Create-once factory matched by the name in the UnorderedList getter's Register
        /// attribute.
        /// </summary>
        static Delegate GetGetUnorderedListHandler()
        {
            if (cb_getUnorderedList == null)
                cb_getUnorderedList = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetUnorderedList);
            return cb_getUnorderedList;
        }

        /// <summary>
        /// Routes getUnorderedList from Java into the managed getter.
        /// </summary>
        static IntPtr n_GetUnorderedList(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.UnorderedList);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the reverse path of setUnorderedList.
        /// </summary>
        static Delegate cb_setUnorderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_UnorderedListBlock_;
#pragma warning disable 0169
        static Delegate GetSetUnorderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_UnorderedListBlock_Handler()
        {
            if (cb_setUnorderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_UnorderedListBlock_ == null)
                cb_setUnorderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_UnorderedListBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetUnorderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_UnorderedListBlock_);
            return cb_setUnorderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_UnorderedListBlock_;
        }

        /// <summary>
        /// Handles setUnorderedList from Java. native_unorderedList is borrowed and may be zero.
        /// </summary>
        static void n_SetUnorderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_UnorderedListBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_unorderedList)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Maps the handle to IUnorderedListBlock without taking ownership.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IUnorderedListBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IUnorderedListBlock>(native_unorderedList, JniHandleOwnership.DoNotTransfer);
            __this.UnorderedList = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java getUnorderedList and setUnorderedList methods.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IUnorderedListBlock UnorderedList {
            [Register ("getUnorderedList", "()Lio/intercom/android/sdk/blocks/lib/interfaces/UnorderedListBlock;", "GetGetUnorderedListHandler")]
            get {
                const string __id = "getUnorderedList.()Lio/intercom/android/sdk/blocks/lib/interfaces/UnorderedListBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The new wrapper owns the returned local reference.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IUnorderedListBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setUnorderedList", "(Lio/intercom/android/sdk/blocks/lib/interfaces/UnorderedListBlock;)V", "GetSetUnorderedList_Lio_intercom_android_sdk_blocks_lib_interfaces_UnorderedListBlock_Handler")]
            set {
                const string __id = "setUnorderedList.(Lio/intercom/android/sdk/blocks/lib/interfaces/UnorderedListBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Passes the list block's handle, or a zero handle for null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the unordered-list wrapper reachable for the JNI call.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getVideo that reach a managed override of Video.
        /// </summary>
        static Delegate cb_getVideo;
#pragma warning disable 0169
        /// <summary>
        /// Factory named "GetGetVideoHandler" in the Video getter's Register attribute.
        /// </summary>
        static Delegate GetGetVideoHandler()
        {
            if (cb_getVideo == null)
                cb_getVideo = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetVideo);
            return cb_getVideo;
        }

        /// <summary>
        /// Bridges getVideo from Java into the managed Video getter and returns a new local
        /// reference.
        /// </summary>
        static IntPtr n_GetVideo(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Video);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setVideo callback.
        /// </summary>
        static Delegate cb_setVideo_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoBlock_;
#pragma warning disable 0169
        static Delegate GetSetVideo_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoBlock_Handler()
        {
            if (cb_setVideo_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoBlock_ == null)
                cb_setVideo_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetVideo_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoBlock_);
            return cb_setVideo_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoBlock_;
        }

        /// <summary>
        /// Called from Java for setVideo with borrowed handles for the object and the video block.
        /// </summary>
        static void n_SetVideo_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_video)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the handle as IVideoBlock; a zero handle gives null.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IVideoBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IVideoBlock>(native_video, JniHandleOwnership.DoNotTransfer);
            __this.Video = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java getVideo and setVideo methods. It is separate from VideoFile, which
        /// uses its own Java accessors and interface type.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IVideoBlock Video {
            [Register ("getVideo", "()Lio/intercom/android/sdk/blocks/lib/interfaces/VideoBlock;", "GetGetVideoHandler")]
            get {
                const string __id = "getVideo.()Lio/intercom/android/sdk/blocks/lib/interfaces/VideoBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Takes over the local reference returned by getVideo.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IVideoBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setVideo", "(Lio/intercom/android/sdk/blocks/lib/interfaces/VideoBlock;)V", "GetSetVideo_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoBlock_Handler")]
            set {
                const string __id = "setVideo.(Lio/intercom/android/sdk/blocks/lib/interfaces/VideoBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // One argument: the video block's handle, or a zero handle for null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value alive until setVideo has returned.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to getVideoFile that reach a managed override of
        /// VideoFile.
        /// </summary>
        static Delegate cb_getVideoFile;
#pragma warning disable 0169
        /// <summary>
        /// Create-once factory found by the name in the VideoFile getter's Register attribute.
        /// </summary>
        static Delegate GetGetVideoFileHandler()
        {
            if (cb_getVideoFile == null)
                cb_getVideoFile = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetVideoFile);
            return cb_getVideoFile;
        }

        /// <summary>
        /// Java-to-managed bridge for getVideoFile.
        /// </summary>
        static IntPtr n_GetVideoFile(IntPtr jnienv, IntPtr native__this)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.VideoFile);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the reverse path of setVideoFile.
        /// </summary>
        static Delegate cb_setVideoFile_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoFileBlock_;
#pragma warning disable 0169
        static Delegate GetSetVideoFile_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoFileBlock_Handler()
        {
            if (cb_setVideoFile_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoFileBlock_ == null)
                cb_setVideoFile_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoFileBlock_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetVideoFile_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoFileBlock_);
            return cb_setVideoFile_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoFileBlock_;
        }

        /// <summary>
        /// Handles setVideoFile from Java with borrowed handles.
        /// </summary>
        static void n_SetVideoFile_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoFileBlock_(IntPtr jnienv, IntPtr native__this, IntPtr native_videoFile)
        {
            ViewHolder __this = global::Java.Lang.Object.GetObject<ViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Maps the handle to IVideoFileBlock; Java null becomes managed null.
            IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IVideoFileBlock val = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IVideoFileBlock>(native_videoFile, JniHandleOwnership.DoNotTransfer);
            __this.VideoFile = val;
        }
#pragma warning restore 0169

        /// <summary>
        /// The last block property; it forwards to getVideoFile and setVideoFile like the others.
        /// </summary>
        public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IVideoFileBlock VideoFile {
            [Register ("getVideoFile", "()Lio/intercom/android/sdk/blocks/lib/interfaces/VideoFileBlock;", "GetGetVideoFileHandler")]
            get {
                const string __id = "getVideoFile.()Lio/intercom/android/sdk/blocks/lib/interfaces/VideoFileBlock;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The wrapper owns the local reference from the virtual call.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IVideoFileBlock>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setVideoFile", "(Lio/intercom/android/sdk/blocks/lib/interfaces/VideoFileBlock;)V", "GetSetVideoFile_Lio_intercom_android_sdk_blocks_lib_interfaces_VideoFileBlock_Handler")]
            set {
                const string __id = "setVideoFile.(Lio/intercom/android/sdk/blocks/lib/interfaces/VideoFileBlock;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Converts value to its handle, or to a zero handle for null, for
                    // setVideoFile.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the video-file wrapper reachable while the Java setter runs.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// JNI class reference for the bound Java class, taken from _members so it stays consistent
        /// with the method lookups above.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hidden from debugger views and from ordinary IntelliSense, because it is plumbing for
        /// the interop runtime and not for callers.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returning this type's _members makes the base class resolve methods against this
            // Java class rather than a base type's.
            get {
                return _members;
            }
        }

        /// <summary>
        /// Hidden from the debugger and from normal completion lists, like JniPeerMembers.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            // Reports the Java class that this wrapper binds, read from the same _members table.
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hidden from the debugger and from normal completion lists.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            // Reports the managed type registered with _members, which is BlocksViewHolder itself.
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists; transfer tells the base
        /// class whether to take ownership of javaReference or only borrow it.
        /// </summary>
        protected BlocksViewHolder (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Shared lookup table for this class: built from the JNI class name and the managed type,
        /// it resolves each "name.signature" key used by the accessors and constructor. It is
        /// static, so all instances share its method IDs.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("io/intercom/android/sdk/blocks/lib/BlocksViewHolder", typeof (BlocksViewHolder));

        /// <summary>
        /// Maps this constructor to the Java no-argument constructor, whose JNI signature is "()V".
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe BlocksViewHolder ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle can already be set when the Java side created the object first and attached
            // this peer; in that case no second Java instance should be made.
            if (Handle != IntPtr.Zero)
                return;

            // Key for the Java constructor: no arguments, void result.
            const string __id = "()V";

            // Passing the runtime type lets a managed subclass get an instance of its own Java
            // class rather than the base Java class.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // Attaches the new Java object to this wrapper before the Java constructor runs, so
            // callbacks made during construction can map that object back to this peer.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java no-argument constructor on the already attached object, which
            // completes creation.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }
    }
}
