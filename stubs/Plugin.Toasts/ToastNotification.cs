// Stand-in for Plugin.Toasts' Android notificator (ToastNotification): the app registers it and hands it its activity;
// the shared code never asks it for a notification, so it keeps only the activity.
using Android.App;

namespace Plugin.Toasts
{
    public class ToastNotification
    {
        internal static Activity Activity { get; private set; }

        public static void Init(Activity activity)
        {
            Activity = activity;
        }
    }
}
