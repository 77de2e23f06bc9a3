    /*
     * Wraps the Java scroll listener of the same JNI name so managed code can construct it and
     * call setMorePagesAvailable. The constructor sends a LinearLayoutManager and an
     * endless-scroll callback across JNI to build the Java object. SetMorePagesAvailable forwards
     * to Java through the shared _members table. When a managed subclass overrides
     * SetMorePagesAvailable, Java reaches it through n_SetMorePagesAvailable_Z, whose delegate
     * GetSetMorePagesAvailable_ZHandler creates once and then reuses. Every handle and method
     * lookup depends on _members naming the right Java class.
     */
    using System;
    using Android.Runtime;

    namespace IO.Intercom.Android.Sdk.Views {
      [global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/views/EndlessRecyclerScrollListener",
      DoNotGenerateAcw=true)]
      public class EndlessRecyclerScrollListener : global::AndroidX.RecyclerView.Widget.RecyclerView.OnScrollListener {
        /// <summary>
        /// Cached marshalling delegate for the Java-to-managed path of setMorePagesAvailable; it
        /// stays null until the handler getter first runs.
        /// </summary>
        private static Delegate cb_setMorePagesAvailable_Z;
#pragma warning disable 0169

        internal static IntPtr class_ref {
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
          get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
          get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists; transfer says whether
        /// this wrapper takes ownership of javaReference.
        /// </summary>
        protected EndlessRecyclerScrollListener (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.RegisterAttribute (".ctor", "(Landroidx/recyclerview/widget/LinearLayoutManager;Lio/intercom/android/sdk/views/EndlessScrollListener;)V", "")]
        public unsafe EndlessRecyclerScrollListener (global::AndroidX.RecyclerView.Widget.LinearLayoutManager layoutManager, global::IO.Intercom.Android.Sdk.Views.IEndlessScrollListener endlessScrollListener) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
          // A nonzero handle means the Java object already exists, as when creation started on the
          // Java side, so building a second one here would be wrong.
          if (Handle != IntPtr.Zero)
            return;

          try {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            // A null argument becomes IntPtr.Zero, which Java receives as null.
            __args [0] = new global::Java.Interop.JniArgumentValue ((layoutManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) layoutManager).Handle);
            __args [1] = new global::Java.Interop.JniArgumentValue ((endlessScrollListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) endlessScrollListener).Handle);
            // this.GetType() lets a managed subclass be created as its own Java type rather than
            // this base class. SetHandle must run before FinishCreateInstance calls the Java
            // constructor with the same signature.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/recyclerview/widget/LinearLayoutManager;Lio/intercom/android/sdk/views/EndlessScrollListener;)V", this.GetType (), __args);
            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroidx/recyclerview/widget/LinearLayoutManager;Lio/intercom/android/sdk/views/EndlessScrollListener;)V", this, __args);
          } finally {
            // Keeps both arguments reachable until the JNI calls return, so their handles stay
            // valid while Java reads them.
            global::System.GC.KeepAlive (layoutManager);
            global::System.GC.KeepAlive (endlessScrollListener);
          }
        }
        static Delegate GetSetMorePagesAvailable_ZHandler ()
        {
          // The delegate is built on the first request and the same instance is handed out after
          // that.
          if (cb_setMorePagesAvailable_Z == null)
            cb_setMorePagesAvailable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMorePagesAvailable_Z);
          return cb_setMorePagesAvailable_Z;
        }

        static void n_SetMorePagesAvailable_Z (IntPtr jnienv, IntPtr native__this, bool morePagesAvailable)
        {
          // The Java caller owns native__this, so DoNotTransfer finds the managed peer without
          // taking over that reference.
          global::IO.Intercom.Android.Sdk.Views.EndlessRecyclerScrollListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.EndlessRecyclerScrollListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
          __this.SetMorePagesAvailable (morePagesAvailable);
        }

#pragma warning disable 0169
        [global::Android.Runtime.RegisterAttribute ("setMorePagesAvailable", "(Z)V", "GetSetMorePagesAvailable_ZHandler")]
        public virtual unsafe void SetMorePagesAvailable (bool morePagesAvailable)
        {
          var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
          __args [0] = new global::Java.Interop.JniArgumentValue (morePagesAvailable);
          // The call is dispatched by Java method name plus JNI signature; (Z)V means one boolean
          // in and no result.
          _members.InstanceMethods.InvokeVirtualVoidMethod ("setMorePagesAvailable.(Z)V", this, __args);
        }
#pragma warning restore 0169

        /// <summary>
        /// Binds this managed type to the Java class name. Every handle, threshold and method
        /// lookup above reads from it, so the string must match the Java class exactly.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/views/EndlessRecyclerScrollListener", typeof (EndlessRecyclerScrollListener));
      }
    }
