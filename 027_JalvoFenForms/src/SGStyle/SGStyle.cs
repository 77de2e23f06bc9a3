/*
 * Shared colour and font-size values kept as static fields, so pages read them by name instead of
 * repeating literals.
 */
using Xamarin.Forms;

namespace JalvoFen.Forms.SGStyle
{
    public static class SGColors
    {
        /// <summary>
        /// Each field is set once when the class is first used and cannot be reassigned.
        /// </summary>
        public static readonly Color FrameBorderColor = Color.LightGray;
        public static readonly Color FrameBackGroundColor = Color.White;
        public static readonly Color InnerFrameBackGroundColor = Color.FromHex("#616161");
        public static readonly Color TextBlackColor = Color.Black;
        public static readonly Color TextDarkGrayColor = Color.DarkGray;
        public static readonly Color TextAssetsGrayColor = Color.FromHex("#666666");
        public static readonly Color MelnovoColor = Color.FromRgba(96, 180, 240, 255);
    }

    public static class SGFonts
    {
        /// <summary>
        /// Sizes rise from 10 to 22; SmallFontSize13 falls between MicroFontSize and SmallFontSize.
        /// </summary>
        public static readonly double MicroFontSize = 10;
        public static readonly double SmallFontSize13 = 13;
        public static readonly double SmallFontSize = 14;
        public static readonly double NormalFontSize = 16;
        public static readonly double MediumFontSize = 20;
        public static readonly double LargeFontSize = 22;
    }
}
