/*
 * Binds a Java RecyclerView view holder with three overridable callbacks: click, long click and an
 * expanded flag. Each callback has a cached delegate, a lazy getter named in its Register
 * attribute, and a static n_ method that Java calls. The n_ method finds the managed peer and
 * calls the public virtual, which in turn invokes the Java method over JNI. A managed subclass
 * that overrides one of these therefore receives Java's calls, while calling base reaches the Java
 * implementation. Instances are only made by wrapping an existing Java object.
 */
namespace IO.Intercom.Android.Sdk.Views.Holder
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/views/holder/PartViewHolder", DoNotGenerateAcw = true)]
    public class PartViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
    {
        /// <summary>
        /// One cached delegate per callback; each is filled the first time its getter runs and then
        /// reused.
        /// </summary>
        static global::System.Delegate? cb_onClick_Landroid_view_View_;
        static global::System.Delegate? cb_onLongClick_Landroid_view_View_;
        static global::System.Delegate? cb_setExpanded_Z;

        /// <summary>
        /// Shared lookup table for this Java class; all three virtual methods invoke through it.
        /// </summary>
        static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/views/holder/PartViewHolder", typeof(PartViewHolder));

        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java holder; no public constructor is declared.
        /// </summary>
        protected PartViewHolder(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Builds the onClick delegate on first use and returns the same instance afterwards.
        /// </summary>
        static global::System.Delegate GetOnClick_Landroid_view_View_Handler()
        {
            if (cb_onClick_Landroid_view_View_ == null)
                cb_onClick_Landroid_view_View_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnClick_Landroid_view_View_));
            return cb_onClick_Landroid_view_View_;
        }

        /// <summary>
        /// Wraps the holder and the clicked view without taking their JNI references, since Java
        /// keeps ownership for the length of the call; a null view handle gives a null View.
        /// </summary>
        static void n_OnClick_Landroid_view_View_(nint jnienv, nint native__this, nint native_v)
        {
            var self = Java.Lang.Object.GetObject<PartViewHolder>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var view = Java.Lang.Object.GetObject<global::Android.Views.View>(native_v, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            self!.OnClick(view);
        }

        [global::Android.Runtime.Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
        public virtual unsafe void OnClick(global::Android.Views.View? v)
        {
            try
            {
                // A null v is sent to Java as a null reference.
                Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
                args[0] = new Java.Interop.JniArgumentValue(v == null ? global::System.IntPtr.Zero : v.Handle);
                // For a managed subclass this calls the Java onClick non-virtually, so
                // base.OnClick in an override does not recurse.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onClick.(Landroid/view/View;)V", this, args);
            }
            finally
            {
                global::System.GC.KeepAlive(v);
            }
        }

        /// <summary>
        /// Same lazy pattern, using a marshaller whose signature returns a boolean.
        /// </summary>
        static global::System.Delegate GetOnLongClick_Landroid_view_View_Handler()
        {
            if (cb_onLongClick_Landroid_view_View_ == null)
                cb_onLongClick_Landroid_view_View_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_OnLongClick_Landroid_view_View_));
            return cb_onLongClick_Landroid_view_View_;
        }

        /// <summary>
        /// The bool from OnLongClick, including any managed override's answer, goes straight back
        /// to Java as the method result.
        /// </summary>
        static bool n_OnLongClick_Landroid_view_View_(nint jnienv, nint native__this, nint native_p0)
        {
            var self = Java.Lang.Object.GetObject<PartViewHolder>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var view = Java.Lang.Object.GetObject<global::Android.Views.View>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return self!.OnLongClick(view);
        }

        [global::Android.Runtime.Register("onLongClick", "(Landroid/view/View;)Z", "GetOnLongClick_Landroid_view_View_Handler")]
        public virtual unsafe bool OnLongClick(global::Android.Views.View? p0)
        {
            try
            {
                Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
                args[0] = new Java.Interop.JniArgumentValue(p0 == null ? global::System.IntPtr.Zero : p0.Handle);
                // Returns the Java method's boolean unchanged.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("onLongClick.(Landroid/view/View;)Z", this, args);
            }
            finally
            {
                // Keeps p0 reachable until the Java call has returned.
                global::System.GC.KeepAlive(p0);
            }
        }

        static global::System.Delegate GetSetExpanded_ZHandler()
        {
            if (cb_setExpanded_Z == null)
                cb_setExpanded_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetExpanded_Z));
            return cb_setExpanded_Z;
        }

        /// <summary>
        /// The JNI boolean arrives already converted to a C# bool before the managed method is
        /// called.
        /// </summary>
        static void n_SetExpanded_Z(nint jnienv, nint native__this, bool expanded)
        {
            var self = Java.Lang.Object.GetObject<PartViewHolder>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            self!.SetExpanded(expanded);
        }

        [global::Android.Runtime.Register("setExpanded", "(Z)V", "GetSetExpanded_ZHandler")]
        public virtual unsafe void SetExpanded(bool expanded)
        {
            // A plain value argument, so no KeepAlive is needed here.
            Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
            args[0] = new Java.Interop.JniArgumentValue(expanded);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setExpanded.(Z)V", this, args);
        }
    }
}
