// Stand-in for Firebase Analytics, Crashlytics and Messaging on Android: events, user properties and crash reports are written to the trace log; at the app's start the app's messaging service gets a registration token, and data messages pushed to the device reach it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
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
    /// <summary>
    /// The app's messaging service (the subclass it declares with the MESSAGING_EVENT intent filter): a new registration
    /// token or a data message comes to it as an intent, handled off the main thread as Firebase does.
    /// </summary>
    public class FirebaseMessagingService : Android.App.Service
    {
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            var token = intent.Action == FirebaseMessaging.NewTokenAction ? intent.GetStringExtra("token") : null;
            var data = intent.Extras;
            Task.Run(() =>
            {
                try
                {
                    if (token != null) OnNewToken(token);
                    else OnMessageReceived(new RemoteMessage(data == null ? new Dictionary<string, string>() : data.KeySet().ToDictionary(k => k, k => data.GetString(k))));
                }
                catch (Exception e) { ActivityThread.ReportError(e); }
            });
            return StartCommandResult.NotSticky;
        }

        public virtual void OnNewToken(string token) { }

        public virtual void OnMessageReceived(RemoteMessage message) { }
    }

    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data) { Data = data; }

        public IDictionary<string, string> Data { get; }
    }

    /// <summary>
    /// Firebase Cloud Messaging on this device: the app's registration token (made once, kept in the app's preferences)
    /// and delivery to the app's messaging service. <see cref="Deliver"/> is what FCM does when a sender pushes a data
    /// message to the token (the host's push command).
    /// </summary>
    public static class FirebaseMessaging
    {
        internal const string NewTokenAction = "com.google.firebase.messaging.NEW_TOKEN";
        const string MessagingEvent = "com.google.firebase.MESSAGING_EVENT";

        /// <summary>The app's registration token.</summary>
        public static string Token
        {
            get
            {
                var preferences = Application.Context.GetSharedPreferences("com.google.firebase.messaging", FileCreationMode.Private);
                var token = preferences.GetString("token", null);
                if (token == null) preferences.Edit().PutString("token", token = Guid.NewGuid().ToString("N")).Commit();
                return token;
            }
        }

        /// <summary>A data message pushed to this device: the app's messaging service receives it.</summary>
        public static void Deliver(IDictionary<string, string> data)
        {
            var intent = ToService(MessagingEvent);
            foreach (var pair in data) intent.PutExtra(pair.Key, pair.Value);
            Application.Context.StartService(intent);
        }

        internal static void HandToken() => Application.Context.StartService(ToService(NewTokenAction).PutExtra("token", Token));

        /// <summary>An intent for the app's service that declares the MESSAGING_EVENT intent filter.</summary>
        static Intent ToService(string action)
        {
            var service = ActivityThread.AppAssembly.GetTypes().FirstOrDefault(t => typeof(FirebaseMessagingService).IsAssignableFrom(t) &&
                t.GetCustomAttributes(typeof(IntentFilterAttribute), false).Cast<IntentFilterAttribute>().Any(f => f.Actions.Contains(MessagingEvent)));
            return new Intent(Application.Context, service) { Action = action };
        }
    }
}

namespace Firebase.Provider
{
    /// <summary>Firebase's start with the app (a provider the system creates as the app starts): the app's messaging service gets its registration token.</summary>
    [ContentProvider(new[] { "firebaseinitprovider" })]
    public sealed class FirebaseInitProvider : ContentProvider
    {
        public override bool OnCreate()
        {
            Messaging.FirebaseMessaging.HandToken();
            return false;
        }
    }
}
