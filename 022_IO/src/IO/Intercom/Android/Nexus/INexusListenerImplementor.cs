/*
 * Bridges a Java listener interface to .NET delegates: the constructor creates the matching Java
 * peer object, and each Java callback forwards to its handler field with the stored sender.
 * Handler fields are public and can change at any time, and __IsEmpty tells an owner when no
 * handler remains.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Nexus
{
    [global::Android.Runtime.RegisterAttribute("mono/io/intercom/android/nexus/NexusListenerImplementor")]
    internal sealed class INexusListenerImplementor : global::Java.Lang.Object, global::IO.Intercom.Android.Nexus.INexusListener
    {
        object sender;

        public EventHandler<NotifyEventEventArgs> NotifyEventHandler;
        public EventHandler OnConnectHandler;
        public EventHandler OnConnectFailedHandler;
        public EventHandler OnShutdownHandler;

        /// <summary>
        /// StartCreateInstance builds the Java object and hands its local reference to this
        /// wrapper, and FinishCreateInstance then completes construction with the same no-argument
        /// signature before sender is stored.
        /// </summary>
        public INexusListenerImplementor (object sender)
            : base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/intercom/android/nexus/NexusListenerImplementor", "()V", Array.Empty<global::Android.Runtime.JValue> ()), global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
            {
             global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<global::Android.Runtime.JValue> ());
             this.sender = sender;   

        }
        public void NotifyEvent(NexusEvent p0)
        {
            // Copying the field first means that if another thread clears the handler between the
            // null check and the call, the call does not go through a null delegate.
            var __h = NotifyEventHandler;
            if (__h != null)
                __h(sender, new NotifyEventEventArgs (p0));
        }
        public void OnConnect()
        {
            var __h = OnConnectHandler;
            if (__h != null)
                __h(sender, new EventArgs ());
        }
        public void OnConnectFailed()
        {
            var __h = OnConnectFailedHandler;
            if (__h != null)
                __h(sender, new EventArgs ());
        }
        public void OnShutdown()
        {
            var __h = OnShutdownHandler;
            if (__h != null)
                __h(sender, new EventArgs ());
        }
        internal static bool __IsEmpty (INexusListenerImplementor value)
        {
            return value.NotifyEventHandler == null && value.OnConnectHandler == null && value.OnConnectFailedHandler == null && value.OnShutdownHandler == null;
        }
    }
}
