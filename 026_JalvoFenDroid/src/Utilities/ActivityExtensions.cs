using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Views.InputMethods;

namespace JalvoFen.Droid.Utilities
{
    /// <summary>
    /// The state of an activity as the services that show dialogs and popups on it ask for it.
    /// </summary>
    public static class ActivityExtensions
    {
        /// <summary>
        /// Finishing or destroyed: nothing may be shown on it any more.
        /// </summary>
        public static bool IsClosed(this Activity activity)
        {
            return activity == null || activity.IsFinishing || activity.IsDestroyed;
        }

        public static bool IsRunning(this Activity activity)
        {
            return !activity.IsClosed();
        }

        public static bool IsPortrait(this Context context)
        {
            return context.Resources.Configuration.Orientation != Orientation.Landscape;
        }

        public static void HideKeyboard(this Activity activity)
        {
            var inputMethodManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
            var focused = activity.CurrentFocus;
            if (focused != null)
            {
                inputMethodManager.HideSoftInputFromWindow(focused.WindowToken, HideSoftInputFlags.None);
            }
        }
    }
}
