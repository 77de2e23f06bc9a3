// Stand-in: the renderer's typeface source; it hands out a new SkiaSharp typeface by family name (the renderer disposes the one it replaces).
using SkiaSharp;

namespace Infragistics.Core.Controls
{
    internal sealed class TypefaceManager
    {
        public static readonly TypefaceManager Instance = new TypefaceManager();

        public SKTypeface FromFamily(string family, SKTypefaceStyle style)
        {
            return SKTypeface.FromFamilyName(family, style);
        }
    }
}
