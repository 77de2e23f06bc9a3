// Stand-in: reads a pixel of the renderer's bitmap (a SkiaSharp bitmap) as its colour bytes.
using SkiaSharp;

namespace Infragistics.Portable.Controls
{
    internal static class BitmapUtilities
    {
        /// <summary>The red, green, blue and alpha bytes of the pixel, or none when there is no bitmap or the point is outside it.</summary>
        public static byte[] GetPixelAt(object bitmap, int x, int y)
        {
            var bmp = bitmap as SKBitmap;
            if (bmp == null || x < 0 || y < 0 || x >= bmp.Width || y >= bmp.Height)
                return new byte[0];
            var c = bmp.GetPixel(x, y);
            return new[] { c.Red, c.Green, c.Blue, c.Alpha };
        }
    }
}
