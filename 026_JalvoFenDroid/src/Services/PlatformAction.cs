/*
 * Runs platform actions against the activity that ActivityService reports as current: finishing
 * activities to close the app, and opening the store page or a URL through view intents.
 */
using Android.Content;
using Android.Net;
using JalvoFen.Droid.Activities;
using JalvoFen.Interfaces;

namespace JalvoFen.Droid.Services
{
    public class PlatformAction : IPlatformAction
    {
        private ActivityService activityService;

        public PlatformAction(ActivityService activityService)
        {
            this.activityService = activityService;
        }

        /// <summary>
        /// Calls Finish on the current activity, then repeats while the current activity is not
        /// MainActivity, stopping after 15 calls at most. At least one activity is always finished,
        /// even when MainActivity is already current.
        /// </summary>
        public void CloseApplication()
        {
            int counter = 0;
            do
            {
                counter++;
                activityService.CurrentActivity.Finish();
            }
            while (activityService.CurrentActivity.GetType() != typeof(MainActivity) && counter < 15);
        }

        /// <summary>
        /// Tries the market: scheme first. If starting that intent throws, for example because no
        /// app handles the scheme, it falls back to the web store address for the same package
        /// name.
        /// </summary>
        public void OpenAppStore()
        {
            try
            {
                var intent = new Intent(Intent.ActionView, Uri.Parse("market://details?id=" + activityService.CurrentActivity.PackageName));
                activityService.CurrentActivity.StartActivity(intent);
            }
            catch
            {
                var intent = new Intent(Intent.ActionView, Uri.Parse("http://play.google.com/store/apps/details?id=" + activityService.CurrentActivity.PackageName));
                activityService.CurrentActivity.StartActivity(intent);
            }
        }

        public void OpenURL(string url)
        {
            var intent = new Intent(Intent.ActionView, Uri.Parse(url));
            activityService.CurrentActivity.StartActivity(intent);
        }
    }
}
