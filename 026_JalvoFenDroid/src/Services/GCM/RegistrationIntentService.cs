/*
 * Fetches the GCM registration token for the sender ID and passes it to the app's notification
 * service. The work runs on the IntentService worker, so the blocking GetToken call stays off the
 * UI thread. Failures are tracked as exceptions and not rethrown.
 */
using System;
using Android.App;
using Android.Content;
using Android.Gms.Gcm;
using Android.Gms.Iid;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using JalvoFen.ServerSchema;
using Newtonsoft.Json;
using Autofac;
using JalvoFen.IOC;
using JalvoFen.Interfaces;
using JalvoFen.Utilities;

namespace JalvoFen.Droid.Services.GCM
{
    [Service(Exported = false)]
    public class RegistrationIntentService : IntentService
    {
        const string Tag = "RegIntentService";
        const string GcmSenderId = "YOUR_GCM_SENDER_ID"; // google id of the GCM sender

        public RegistrationIntentService() : base(Tag)
        {
        }

        /// <summary>
        /// The Xamarin runtime uses this constructor to wrap an existing Java instance.
        /// </summary>
        public RegistrationIntentService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnHandleIntent(Intent intent)
        {
            try
            {
                // Locking on Tag makes concurrent runs in this process fetch and pass on tokens
                // one at a time.
                lock (Tag)
                {
                    var instanceId = InstanceID.GetInstance(this);
                    string token = instanceId.GetToken(GcmSenderId, GoogleCloudMessaging.InstanceIdScope, null);

                    IOCManager.Container.Resolve<IJalvoFenNotificationService>().HandleRegistrationId(token);
                }
            }
            catch (Exception ex)
            {
                IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "RegistrationIntentService:OnHandleIntent");
            }
        }
    }
}
