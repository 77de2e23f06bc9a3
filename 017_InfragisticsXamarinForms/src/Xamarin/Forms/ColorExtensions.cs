using Infragistics.Core.Graphics;
using Infragistics.XamarinForms;
namespace Xamarin.Forms
{
    public static class ColorExtensions
    {
        /// <summary>
        /// A function that converts the current color to a platform indepedent color.
        /// </summary>
        /// <param name="color">The color to convert.</param>
        /// <returns>A platform indepdent color.</returns>
        public static Infragistics.Core.Graphics.Color ToIGColor(this Xamarin.Forms.Color color)
        {
            // Xamarin.Forms channels run from 0 to 1 and are scaled to 0..255, then truncated
            // rather than rounded, so 0.5 becomes 127. A value above 1 would overflow the byte
            // cast.
            return Infragistics.Core.Graphics.Color.FromArgb(
                (byte)(color.A * 255),
                (byte)(color.R * 255),
                (byte)(color.G * 255),
                (byte)(color.B * 255));
        }

        /// <summary>
        /// Converts the color to a platform independent solid color brush.
        /// </summary>
        public static Infragistics.Core.Graphics.Brush ToBrush(this Xamarin.Forms.Color color)
        {
            // Each call creates a new brush that holds the converted colour.
            return new Infragistics.Core.Graphics.SolidColorBrush(color.ToIGColor());
        }
    }
}
