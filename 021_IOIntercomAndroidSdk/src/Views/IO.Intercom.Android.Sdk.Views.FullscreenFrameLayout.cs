    /*
     * Wraps a sealed Java FrameLayout subtype of the same JNI name, giving managed code its three
     * constructors and its fitSystemWindows override. Because it is sealed, it has no delegate
     * caches or n_ callbacks: no managed subclass can override a method, so Java never has to call
     * back into managed code. Each constructor checks for an existing handle, marshals context,
     * attrs and defStyle to JNI values, creates the Java object, and keeps the arguments alive
     * until JNI returns. FitSystemWindows calls the Java implementation nonvirtually through
     * _members.
     */
    using System;
    using Android.Runtime;

    namespace IO.Intercom.Android.Sdk.Views {
      [global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/views/FullscreenFrameLayout", DoNotGenerateAcw=true)]
      public sealed class FullscreenFrameLayout : global::Android.Widget.FrameLayout {
#pragma warning disable 0169
        /// <summary>
        /// new hides the FrameLayout class_ref, so this returns the handle of the Java class named
        /// in _members.
        /// </summary>
        internal static new IntPtr class_ref {
          get {
            return _members.JniPeerType.PeerReference.Handle;
          }
        }
#pragma warning restore 0169

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
          get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
          // Reports the Java class handle for this binding level; with the class sealed, it always
          // refers to the class named in _members.
          get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
          get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Internal because the class is sealed and only this assembly or the runtime needs to wrap
        /// an existing Java object by handle.
        /// </summary>
        internal FullscreenFrameLayout (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe FullscreenFrameLayout (global::Android.Content.Context context) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
          // A nonzero handle means the Java object already exists, so the constructor stops
          // instead of creating another.
          if (Handle != IntPtr.Zero)
            return;

          try {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            // A null context is sent as IntPtr.Zero, which Java receives as null.
            __args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            // Since the class is sealed, this.GetType() is always FullscreenFrameLayout here, so
            // the Java class named in _members is the one created.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
          } finally {
            // Keeps context reachable until both JNI calls have returned.
            global::System.GC.KeepAlive (context);
          }
        }

        [global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe FullscreenFrameLayout (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
          if (Handle != IntPtr.Zero)
            return;

          try {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            // A null attrs also reaches Java as null.
            __args [1] = new global::Java.Interop.JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this.GetType (), __args);
            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
          } finally {
            global::System.GC.KeepAlive (context);
            global::System.GC.KeepAlive (attrs);
          }
        }

        [global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe FullscreenFrameLayout (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyle) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
          if (Handle != IntPtr.Zero)
            return;

          try {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
            __args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new global::Java.Interop.JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
            // defStyle is a plain int with no handle to keep alive, so only the two objects appear
            // in the finally block.
            __args [2] = new global::Java.Interop.JniArgumentValue (defStyle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this.GetType (), __args);
            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
          } finally {
            // Both object arguments stay reachable until the Java constructor has finished with
            // their handles.
            global::System.GC.KeepAlive (context);
            global::System.GC.KeepAlive (attrs);
          }
        }

#pragma warning disable 0169
        /// <summary>
        /// The empty connector string means no managed callback is registered, so Java calls to
        /// fitSystemWindows run only the Java code.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("fitSystemWindows", "(Landroid/graphics/Rect;)Z", "")]
        protected sealed override unsafe bool FitSystemWindows (global::Android.Graphics.Rect insets)
        {
          const string __id = "fitSystemWindows.(Landroid/graphics/Rect;)Z";
          try {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue ((insets == null) ? IntPtr.Zero : ((global::Java.Lang.Object) insets).Handle);
            // Nonvirtual dispatch calls this Java class's fitSystemWindows directly; with the type
            // sealed, there is no managed override to route to.
            var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
            return __rm;
          } finally {
            // Keeps insets reachable until Java has finished using its handle.
            global::System.GC.KeepAlive (insets);
          }
        }
#pragma warning restore 0169

        /// <summary>
        /// Binds this managed type to the Java class name; the constructors and the
        /// fitSystemWindows call resolve their Java members through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/views/FullscreenFrameLayout", typeof (FullscreenFrameLayout));
      }
    }
