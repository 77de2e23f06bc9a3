using Android.App;
using Android.Util;

namespace JalvoFen.Droid.Utilities
{
    public static class DeviceInformation
    {
        /// <summary>
        /// True when the navigation keys are drawn on the screen: the display's usable height is less than its real height.
        /// </summary>
        public static bool HasSoftNavigationKeys(Activity activity)
        {
            var display = activity.WindowManager.DefaultDisplay;
            var realMetrics = new DisplayMetrics();
            display.GetRealMetrics(realMetrics);
            var usableMetrics = new DisplayMetrics();
            display.GetMetrics(usableMetrics);
            return realMetrics.HeightPixels > usableMetrics.HeightPixels || realMetrics.WidthPixels > usableMetrics.WidthPixels;
        }
    }
}
