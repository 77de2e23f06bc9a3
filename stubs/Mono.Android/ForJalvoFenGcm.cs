// Stand-in for the Android members JalvoFen's push code calls: the content provider that a library (Firebase) starts with the app through, and the older GCM services' support-library names.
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
    public enum NotificationPriority { High = 1 }

    public abstract partial class IntentService
    {
        /// <summary>name names the worker thread on a device.</summary>
        protected IntentService(string name) { }
        protected IntentService(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }
    }
}

namespace Android.Support.V4.App
{
    /// <summary>The support library's notification builder: the AndroidX one.</summary>
    public static class NotificationCompat
    {
        public class Builder : AndroidX.Core.App.NotificationCompat.Builder
        {
            public Builder(Android.Content.Context context) : base(context) { }
        }

        public class BigTextStyle : AndroidX.Core.App.NotificationCompat.BigTextStyle { }
    }

    /// <summary>The support library's task stack builder: the framework one.</summary>
    public static class TaskStackBuilder
    {
        public static Android.App.TaskStackBuilder Create(Android.Content.Context context) => Android.App.TaskStackBuilder.Create(context);
    }
}

namespace Android.Support.V4.Content
{
    /// <summary>The support library's ContextCompat: the AndroidX one.</summary>
    public static class ContextCompat
    {
        public static Android.Graphics.Color GetColor(Android.Content.Context context, int id) => AndroidX.Core.Content.ContextCompat.GetColor(context, id);
    }
}
