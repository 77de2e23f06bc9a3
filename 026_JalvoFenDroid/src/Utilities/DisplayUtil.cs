using Android.Content;
using Android.Util;

namespace JalvoFen.Droid.Utilities
{
    /// <summary>
    /// Sizes in density-independent pixels turned into the screen's pixels.
    /// </summary>
    public static class DisplayUtil
    {
        public static int ConvertFromDipToPixels(this Context context, float dip)
        {
            return (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dip, context.Resources.DisplayMetrics);
        }

        public static float ConvertFromPixelsToDip(this Context context, float pixels)
        {
            return pixels / context.Resources.DisplayMetrics.Density;
        }
    }
}
