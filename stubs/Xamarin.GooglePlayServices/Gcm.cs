// Stand-in for Google Cloud Messaging and Instance ID (Android.Gms.Gcm, Android.Gms.Iid): the instance-id listener service, and tokens made once per sender and scope.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Gms.Gcm
{
    public static class GoogleCloudMessaging
    {
        public const string InstanceIdScope = "GCM";
    }
}

namespace Android.Gms.Iid
{
    /// <summary>The app's instance id: a token per sender and scope, made on first request and kept.</summary>
    public sealed class InstanceID : Java.Lang.Object
    {
        static readonly InstanceID instance = new InstanceID();
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>();

        public static InstanceID GetInstance(Context context) => instance;

        public string GetToken(string authorizedEntity, string scope, Bundle extras)
        {
            lock (tokens)
            {
                var key = authorizedEntity + "|" + scope;
                if (!tokens.TryGetValue(key, out var token)) tokens[key] = token = Guid.NewGuid().ToString("N");
                return token;
            }
        }
    }

    /// <summary>Told when the app's tokens must be fetched again (an intent to the service).</summary>
    public class InstanceIDListenerService : Service
    {
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            OnTokenRefresh();
            return StartCommandResult.NotSticky;
        }

        public virtual void OnTokenRefresh() { }
    }
}
