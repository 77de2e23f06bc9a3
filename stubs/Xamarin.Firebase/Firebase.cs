// Stand-in for Firebase Analytics, Crashlytics and Messaging on Android: events, user properties and crash reports are written to the trace log; FirebaseMessagingService is the service that receives tokens and messages.
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Android.Content;
using Android.OS;

namespace Firebase.Analytics
{
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        private static readonly FirebaseAnalytics instance = new FirebaseAnalytics();

        public static FirebaseAnalytics GetInstance(Context context) => instance;

        public bool CollectionEnabled { get; private set; } = true;

        public void SetAnalyticsCollectionEnabled(bool enabled) => CollectionEnabled = enabled;

        public void LogEvent(string name, Bundle parameters)
        {
            if (CollectionEnabled) Trace.WriteLine("Firebase event " + name + (parameters == null ? "" : " " + string.Join(", ", parameters.KeySet().Select(k => k + "=" + parameters.Get(k)))));
        }

        public void SetUserProperty(string name, string value)
        {
            if (CollectionEnabled) Trace.WriteLine("Firebase user property " + name + "=" + value);
        }

        public static class Param
        {
            public const string ItemId = "item_id";
            public const string ItemName = "item_name";
            public const string ScreenName = "screen_name";
            public const string Value = "value";
        }

        public static class Event
        {
            public const string ScreenView = "screen_view";
        }
    }
}

namespace Firebase.Crashlytics
{
    public sealed class FirebaseCrashlytics : Java.Lang.Object
    {
        public static FirebaseCrashlytics Instance { get; } = new FirebaseCrashlytics();

        public void Log(string message) => Trace.WriteLine("Crashlytics: " + message);

        public void RecordException(Java.Lang.Throwable throwable) => Trace.WriteLine("Crashlytics exception: " + throwable);
    }
}

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Android.App.Service
    {
        public virtual void OnNewToken(string token) { }

        public virtual void OnMessageReceived(RemoteMessage message) { }
    }

    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data) { Data = data; }

        public IDictionary<string, string> Data { get; }
    }
}
