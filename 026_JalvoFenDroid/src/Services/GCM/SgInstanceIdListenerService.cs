/*
 * When the instance ID token is refreshed, records the event and starts RegistrationIntentService,
 * which fetches the new token and passes it on.
 */
using Android.App;
using Android.Content;
using Android.Gms.Iid;
using Autofac;
using JalvoFen.IOC;
using JalvoFen.Interfaces;

namespace JalvoFen.Droid.Services.GCM
{
    [Service(Exported = false), IntentFilter(new[] { "com.google.android.gms.iid.InstanceID" })]
    public class SgInstanceIdListenerService : InstanceIDListenerService
    {
        public override void OnTokenRefresh()
        {
            IOCManager.Container.Resolve<IAnalytics>().TrackEvent("Android.GCM.SgInstanceIdListenerService.OnTokenRefresh");

            var intent = new Intent(this, typeof(RegistrationIntentService));
            StartService(intent);
        }
    }
}
