// Stand-in for the Android members JalvoFen's push code calls: the content provider that a library (Firebase) starts with the app through, and the older GCM registration service's IntentService constructors.
using System;

namespace Android.Content
{
    /// <summary>A provider that the system creates as the app starts (the host creates the [ContentProvider] classes of the app's libraries).</summary>
    public abstract class ContentProvider : Java.Lang.Object
    {
        public Context Context => Android.App.Application.Context;
        public abstract bool OnCreate();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentProviderAttribute : Attribute
    {
        public ContentProviderAttribute(string[] authorities) { Authorities = authorities; }
        public string[] Authorities { get; }
    }
}

namespace Android.App
{
    public abstract partial class IntentService
    {
        /// <summary>name names the worker thread on a device.</summary>
        protected IntentService(string name) { }
        protected IntentService(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }
    }
}
