using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls
{
    public static class ColorExtensions
    {
        /// <summary>
        /// Converts a Xamarin.Forms.Color to a Infragistics.Color.
        /// </summary>
        /// <param name="color">The XF Color</param>
        /// <returns>The Infragistics Color.</returns>
        public static Infragistics.Core.Graphics.Color ToColor( this Xamarin.Forms.Color color )
        {
            // Each 0 to 1 channel is scaled to 0 to 255 and truncated, not rounded. For example,
            // 0.5 becomes 127.5, which is stored as 127.
            return Infragistics.Core.Graphics.Color.FromArgb( (byte)( 255d * color.A ), (byte)( 255d * color.R ), (byte)( 255d * color.G ), (byte)( 255d * color.B ) );
        }
        
        /// <summary>
        /// Converts a Xamarin.Forms.Color to an Infragistics.Brush
        /// </summary>
        /// <param name="color"></param>
        /// <returns>An Infragistics.Brush</returns>
        public static Infragistics.Core.Graphics.Brush ToBrush(this Xamarin.Forms.Color color)
        {
            return new Infragistics.Core.Graphics.SolidColorBrush(color.ToColor());
        }
    }
}
