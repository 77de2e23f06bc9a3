/*
 * Connection that mirrors the binding state onto a DownloadAllServiceFacade. On connect it stores
 * the binder and sets IsBound, and on disconnect it clears both.
 */
using System;
using Android.Content;
using Android.OS;

namespace JalvoFen.Droid.Services.DownloadAllService
{
    public class DownloadAllServiceConnection : Java.Lang.Object, IServiceConnection
    {
        DownloadAllServiceFacade downloadAllServiceFacade;

        public DownloadAllServiceConnection(DownloadAllServiceFacade downloadAllServiceFacade)
        {
            this.downloadAllServiceFacade = downloadAllServiceFacade;
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // A binder of any other type, such as a proxy from another process, casts to null.
            var serviceBinder = service as DownloadAllServiceBinder;

            // In that case the facade is left unchanged and stays unbound.
            if (serviceBinder != null)
            {
                downloadAllServiceFacade.IsBound = true;
                downloadAllServiceFacade.Binder = serviceBinder;
            }
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            // Android calls this when the service's process is lost, not on a normal unbind.
            downloadAllServiceFacade.IsBound = false;
            downloadAllServiceFacade.Binder = null;
        }
    }
}
