    /*
     * Wraps the Java layout of the same JNI name, a LinearLayout subtype. It exposes three
     * constructors, the isExpanded query, findExpandableView and two setExpanded overloads. Each
     * managed member forwards to Java through _members by method name and JNI signature. For each
     * of the four methods, a lazily cached delegate and an n_ callback let Java calls reach a
     * managed subclass override. The constructors share one pattern: skip if a Java object already
     * exists, marshal arguments to JNI values, create the Java instance, then keep managed
     * arguments alive until the calls finish.
     */
    using System;
    using Android.Runtime;

    namespace IO.Intercom.Android.Sdk.Views {
      [global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/views/ExpandableLayout", DoNotGenerateAcw=true)]
      public class ExpandableLayout : global::Android.Widget.LinearLayout {
        /// <summary>
        /// There is one cached delegate per Java method. Each stays null until its handler getter
        /// first runs and is reused after that.
        /// </summary>
        static Delegate cb_isExpanded;
        static Delegate cb_findExpandableView;
        static Delegate cb_setExpanded_Z;
        static Delegate cb_setExpanded_ZZ;
#pragma warning disable 0169
        /// <summary>
        /// new hides the LinearLayout class_ref, so this handle refers to the Java class named in
        /// _members rather than the base layout class.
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
          // Reports the Java class handle for this binding level, paired with ThresholdType below
          // for the managed side.
          get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
          get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; transfer decides whether this
        /// wrapper owns javaReference.
        /// </summary>
        protected ExpandableLayout (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe ExpandableLayout (global::Android.Content.Context context) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
          // A nonzero handle means the Java object was already created, for instance from Java, so
          // no second instance is made.
          if (Handle != IntPtr.Zero)
            return;

          try {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            // A null context is passed as IntPtr.Zero, which Java sees as null.
            __args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            // Passing this.GetType() lets a managed subclass be created as its own Java type; the
            // handle is set before FinishCreateInstance runs the Java constructor.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
          } finally {
            // Keeps context reachable until the JNI calls finish, so its handle cannot be released
            // mid-call.
            global::System.GC.KeepAlive (context);
          }
        }

        [global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe ExpandableLayout (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
          if (Handle != IntPtr.Zero)
            return;

          try {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            // attrs may be null as well; it then reaches Java as null just like context.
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
        public unsafe ExpandableLayout (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
          if (Handle != IntPtr.Zero)
            return;

          try {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
            __args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new global::Java.Interop.JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
            // defStyleAttr is a plain int and carries no handle, so only context and attrs need
            // keeping alive below.
            __args [2] = new global::Java.Interop.JniArgumentValue (defStyleAttr);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this.GetType (), __args);
            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
          } finally {
            global::System.GC.KeepAlive (context);
            global::System.GC.KeepAlive (attrs);
          }
        }
        static Delegate GetIsExpandedHandler ()
        {
          // Created on first request, then reused each time the runtime asks for this handler.
          if (cb_isExpanded == null)
            cb_isExpanded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsExpanded);
          return cb_isExpanded;
        }
        static bool n_IsExpanded (IntPtr jnienv, IntPtr native__this)
        {
          // native__this belongs to the Java caller, so the peer is looked up with DoNotTransfer
          // and the reference is not taken over.
          global::IO.Intercom.Android.Sdk.Views.ExpandableLayout __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.ExpandableLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
          return __this.IsExpanded;
        }
#pragma warning disable 0169
        public virtual unsafe bool IsExpanded {
          [global::Android.Runtime.RegisterAttribute ("isExpanded", "()Z", "GetIsExpandedHandler")]
          get {
            // __id joins the Java name and the JNI signature; ()Z means no arguments and a boolean
            // result.
            const string __id = "isExpanded.()Z";
            try {
              // A null argument pointer is passed because the Java method takes no parameters.
              var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
              return __rm;
            } finally {
            }
          }
        }
#pragma warning restore 0169
#pragma warning disable 0169
        static Delegate GetFindExpandableViewHandler ()
        {
          if (cb_findExpandableView == null)
            cb_findExpandableView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_FindExpandableView);
          return cb_findExpandableView;
        }
#pragma warning restore 0169

        static IntPtr n_FindExpandableView (IntPtr jnienv, IntPtr native__this)
        {
          global::IO.Intercom.Android.Sdk.Views.ExpandableLayout __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.ExpandableLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
          // ToLocalJniHandle hands Java a new local reference to the view the managed method
          // returned; a null view goes back as zero.
          return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.FindExpandableView ());
        }

#pragma warning disable 0169
        [global::Android.Runtime.RegisterAttribute ("findExpandableView", "()Landroid/view/View;", "GetFindExpandableViewHandler")]
        public virtual unsafe global::Android.Views.View FindExpandableView ()
        {
          const string __id = "findExpandableView.()Landroid/view/View;";
          try {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // TransferLocalRef makes the returned wrapper own and release the local reference from
            // the call. A null Java result gives a null View.
            return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
          } finally {
          }
        }
#pragma warning restore 0169
        static Delegate GetSetExpanded_ZHandler ()
        {
          if (cb_setExpanded_Z == null)
            cb_setExpanded_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_SetExpanded_Z);
          return cb_setExpanded_Z;
        }

        static bool n_SetExpanded_Z (IntPtr jnienv, IntPtr native__this, bool isExpanded)
        {
          global::IO.Intercom.Android.Sdk.Views.ExpandableLayout __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.ExpandableLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
          // Whatever boolean the managed override returns is passed straight back to the Java
          // caller.
          return __this.SetExpanded (isExpanded);
        }

#pragma warning disable 0169
        [global::Android.Runtime.RegisterAttribute ("setExpanded", "(Z)Z", "GetSetExpanded_ZHandler")]
        public virtual unsafe bool SetExpanded (bool isExpanded)
        {
          var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
          __args [0] = new global::Java.Interop.JniArgumentValue (isExpanded);
          // The Java boolean comes back unchanged; what true or false means is decided by the Java
          // method.
          var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("setExpanded.(Z)Z", this, __args);
          return __rm;
        }
#pragma warning restore 0169

        static Delegate GetSetExpanded_ZZHandler ()
        {
          if (cb_setExpanded_ZZ == null)
            cb_setExpanded_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZZ_Z) n_SetExpanded_ZZ);
          // Kept apart from cb_setExpanded_Z because the two overloads have different JNI
          // signatures and need different marshalling delegates.
          return cb_setExpanded_ZZ;
        }

        static bool n_SetExpanded_ZZ (IntPtr jnienv, IntPtr native__this, bool isExpanded, bool shouldAnimate)
        {
          global::IO.Intercom.Android.Sdk.Views.ExpandableLayout __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.ExpandableLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
          // Routes to the two-argument overload, keeping the isExpanded and shouldAnimate order.
          return __this.SetExpanded (isExpanded, shouldAnimate);
        }

#pragma warning disable 0169
        [global::Android.Runtime.RegisterAttribute ("setExpanded", "(ZZ)Z", "GetSetExpanded_ZZHandler")]
        public virtual unsafe bool SetExpanded (bool isExpanded, bool shouldAnimate)
        {
          var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
          __args [0] = new global::Java.Interop.JniArgumentValue (isExpanded);
          __args [1] = new global::Java.Interop.JniArgumentValue (shouldAnimate);
          // (ZZ)Z is two booleans in and one out; the argument order isExpanded then shouldAnimate
          // must match the Java signature.
          var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("setExpanded.(ZZ)Z", this, __args);
          return __rm;
        }
#pragma warning restore 0169

        /// <summary>
        /// Binds this managed type to the Java class name; all constructors and method lookups
        /// above resolve through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/views/ExpandableLayout", typeof (ExpandableLayout));
      }
    }
