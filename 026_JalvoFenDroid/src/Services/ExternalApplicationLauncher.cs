/*
 * Opens a link in another app. The string is parsed as a URI and wrapped in a view intent, which
 * is started from the activity that ActivityService reports as current.
 */
using Android.Content;
using Android.Net;
using JalvoFen.Interfaces;

namespace JalvoFen.Droid.Services
{
    public class ExternalApplicationLauncher : IExternalApplicationLauncher
    {
        private ActivityService activityService;

        public ExternalApplicationLauncher(ActivityService activityService)
        {
            this.activityService = activityService;
        }

        public void OpenUrl(string link)
        {
            Android.Net.Uri uri = Android.Net.Uri.Parse(link);
            using (Intent intent = new Intent(Intent.ActionView, uri))
            {
                // CreateChooser makes the system ask which app should open the link. The null
                // title leaves the chooser with its default heading.
                this.activityService.CurrentActivity.StartActivity(Intent.CreateChooser(intent, (string)null));
            }
        }
    }
}
