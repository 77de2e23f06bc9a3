/*
 * Binder returned by OnBind, giving a client in the same process the running DownloadAllService
 * instance, for example to subscribe to Stopped.
 */
using Android.OS;

namespace JalvoFen.Droid.Services.DownloadAllService
{
    public class DownloadAllServiceBinder : Binder
    {
        DownloadAllService service;

        public DownloadAllServiceBinder(DownloadAllService service)
        {
            this.service = service;
        }

        public DownloadAllService DownloadAllService { get { return service; } }
    }
}
