/*
 * Font helpers around FontInfo: a fallback height of 15 when no size is set, and a lazily built
 * shared default font. The rest cover copying, parsing a 'family;size' string, and measuring text
 * on a RenderingContext. InterpolateFont blends two fonts for a progress value p by switching most
 * settings at the midpoint and sliding the size.
 */
using System;
using System.Linq;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Runtime;
using FontInfo = Infragistics.Portable.FontInfo;

namespace Infragistics.Portable
{
	internal static class FontUtil
	{
        public static double GetCurrentFontHeight(FontInfo font)
        {
            // 15 stands in when there is no font or its size is unset (NaN).
            if (font == null || double.IsNaN(font.FontSize))
            {
                return 15;
            }

            return font.FontSize;
        }

		public static FontInfo GetFontInfo( FrameworkElement tb, FontInfo fontInfo )
		{
			return fontInfo;
		}

		/// <summary>
		/// Only a ComponentContainer supplies a font, through GetCurrentFont; any other object, or
		/// null, gives null.
		/// </summary>
		public static FontInfo GetFont( object container )
		{
			FontInfo fontInfo = null;
			
			ComponentContainer cmpContainer = container as ComponentContainer;
			if (cmpContainer != null)
			{
				return cmpContainer.GetCurrentFont();
			}

			return fontInfo;
		}

		internal static readonly string Bold_Literal = "Bold";
	
		internal static readonly string Italic_Literal = "Italic";
	
		internal static readonly string Underline_Literal = "Underline";
	
		internal static readonly string Strikeout_Literal = "Strikeout";

		/// <summary>
		/// <para>Measures the string width for the specified string using the font specified in FontInfo supplied to the method.</para>
		/// </summary>
		/// <param name="text"><para>The string Text for which width is required</para></param>
		/// <param name="font"><para>The font which has to be used to measure the text</para></param>
		/// <param name="context"><para>The rendering context used to measure the text</para></param>
		/// <returns><para>A double value that represents the width of the specified text written with font specified.</para></returns>
		internal static double MeasureStringWidth(string text, FontInfo font, RenderingContext context)
        {
            // Save and Restore bracket the font change, so the context goes back to its saved
            // state after measuring.
            context.Save();
            context.SetFontInfo(font);
            double width = context.MeasureTextWidth(text);
            context.Restore();

            return width;
        }




        static FontInfo _defaultFont = null;

        /// <summary>
        /// A null end is replaced by the other; when both are null, actualFont is left untouched.
        /// Non-size settings switch wholesale at p &gt; 0.5, so p = 0.5 still takes fromFont.
        /// Reassigning the parameters only changes the local copies, and OtherInfo is not touched.
        /// </summary>
        public static void InterpolateFont(FontInfo actualFont, double p, [SwiftMutableParameter] FontInfo fromFont, [SwiftMutableParameter] FontInfo toFont)
        {
            if (fromFont == null)
            {
                fromFont = toFont;
            }
            if (toFont == null)
            {
                toFont = fromFont;
            }
            if (fromFont == null && toFont == null)
            {
                return;
            }

            if (p > .5)
            {
                actualFont.FontFamily = toFont.FontFamily;
                actualFont.FontStretch = toFont.FontStretch;
                actualFont.FontStyle = toFont.FontStyle;
                actualFont.FontVariant = toFont.FontVariant;
                actualFont.FontWeight = toFont.FontWeight;
                actualFont.LineHeight = toFont.LineHeight;
                actualFont.FontSize = toFont.FontSize;
            }
            else
            {
                actualFont.FontFamily = fromFont.FontFamily;
                actualFont.FontStretch = fromFont.FontStretch;
                actualFont.FontStyle = fromFont.FontStyle;
                actualFont.FontVariant = fromFont.FontVariant;
                actualFont.FontWeight = fromFont.FontWeight;
                actualFont.LineHeight = fromFont.LineHeight;
                actualFont.FontSize = fromFont.FontSize;
            }

            // The size is blended only when both are set: from 10 to 20 at p = 0.3 gives 13. If
            // either is NaN, the size chosen by the switch above stays.
            if (!double.IsNaN(fromFont.FontSize) &&
                !double.IsNaN(toFont.FontSize))
            {
                actualFont.FontSize = fromFont.FontSize + (toFont.FontSize - fromFont.FontSize) * p;
            }
        }

        /// <summary>
        /// Builds the default once and then hands out that same instance, so changes a caller makes
        /// to it are seen by every later caller.
        /// </summary>
        public static FontInfo GetDefaultFont()
        {
            if (FontUtil._defaultFont == null)
            {
                FontUtil._defaultFont = new FontInfo();
                _defaultFont.FontFamily = "Verdana";
                _defaultFont.FontSize = 12;
                _defaultFont.FontStyle = "Normal";
                _defaultFont.FontWeight = "Normal";
            }

            return FontUtil._defaultFont;
        }

        /// <summary>
        /// Makes a new FontInfo from other's values; other must not be null.
        /// </summary>
        public static FontInfo CopyFontInfo(FontInfo other)
        {
            return new FontInfo
            {
                FontSize = other.FontSize,
                FontFamily = other.FontFamily,
                FontStretch = other.FontStretch,
                FontStyle = other.FontStyle,
                FontVariant = other.FontVariant,
                FontWeight = other.FontWeight,
                OtherInfo = other.OtherInfo,
            };
        }

        /// <summary>
        /// Parses 'family;size': 'Serif;14' gives Serif at 14, a string without ';' is all family
        /// at size 12, and null means 'Verdana;12'. Text after a second ';' is ignored. An empty or
        /// non-numeric size, as in 'Serif;', makes double.Parse throw FormatException. Parsing
        /// follows the current culture, and the size is rounded to float precision.
        /// </summary>
        public static FontInfo ToFontInfo(string fontString)
        {
            FontInfo fi = new FontInfo();
            string fs = fontString;
            if (fs == null)
            {
                fs = "Verdana;12";
            }
            string family = "Verdana";
            double size = 12;
            if (fs.Contains(";"))
            {
                string[] tokens = fs.Split(';');
                size = (float)double.Parse(tokens[1]);
                family = tokens[0];
            }
            else
            {
                family = fs;
            }

            fi.FontFamily = family;
            fi.FontSize = size;
            fi.FontWeight = "Normal";
            fi.FontStyle = "Normal";
            return fi;
        }
	}
}
