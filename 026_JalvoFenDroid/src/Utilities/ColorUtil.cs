using Android.Content;
using Android.Graphics;
using AndroidX.Core.Content;

namespace JalvoFen.Droid.Utilities
{
    /// <summary>
    /// Colours read from the app's resources, and their web form.
    /// </summary>
    public static class ColorUtil
    {
        public static Color ColorFromResource(this Context context, int colorResourceId)
        {
            return new Color(ContextCompat.GetColor(context, colorResourceId));
        }

        /// <summary>
        /// The colour as "#RRGGBB"; the alpha channel is left out.
        /// </summary>
        public static string HexColorCode(Color color)
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }
    }
}
