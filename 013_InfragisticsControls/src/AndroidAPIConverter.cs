/*
 * Converts between Android display units and pixels using the system display metrics, and between
 * the portable font and brush types and Android's typeface and color types. Thickness, rectangle
 * and point conversions apply the scalar conversion to each component. The Set font methods build
 * a new FontInfo from the old one's remaining parts, while GetTypeface caches the created Typeface
 * in the FontInfo's OtherInfo until RefreshTypeface or SetTypeface replaces it.
 */
using System;
using Android.Util;
using Android.Graphics;
using Infragistics.Portable;
using Typeface = Android.Graphics.Typeface;
using Color = Android.Graphics.Color;
using Infragistics.Portable.Graphics.Media;
using Android.Content.Res;

using Infragistics.Core;
using Infragistics.Core.Graphics;

namespace Infragistics.Controls
{
	internal static class AndroidAPIConverter
	{
		#region Units

		public static double ToPixelUnits(ComplexUnitType unit, double size)
		{
			// ApplyDimension of one unit gives the number of pixels per unit; for Dip at density 2
			// the scale is 2, so a size of 10 becomes 20 pixels.
			var scale = TypedValue.ApplyDimension(unit, 1f, Resources.System.DisplayMetrics);

			return size * scale;
		}

		public static int ToPixelUnits(ComplexUnitType unit, int size)
		{
			// Rounds up, so 7 Dip at density 1.5 (10.5 pixels) becomes 11.
			return (int)Math.Ceiling(ToPixelUnits(unit, (double)size));
		}

		public static Infragistics.Core.Graphics.Thickness ToPixelUnits(ComplexUnitType unit, Infragistics.Core.Graphics.Thickness thickness)
		{
			return new Infragistics.Core.Graphics.Thickness()
				{
					Left = ToPixelUnits(unit, thickness.Left),
					Right = ToPixelUnits(unit, thickness.Right),
					Top = ToPixelUnits(unit, thickness.Top),
					Bottom = ToPixelUnits(unit, thickness.Bottom)
				};
		}

		public static Core.Rect ToPixelUnits(ComplexUnitType unit, Core.Rect value)
		{
			return new Core.Rect(
				ToPixelUnits(unit, value.Left),
				ToPixelUnits(unit, value.Top),
				ToPixelUnits(unit, value.Width),
				ToPixelUnits(unit, value.Height));
		}

		public static Core.Point ToPixelUnits(ComplexUnitType unit, Core.Point value)
		{
			return new Core.Point(
				ToPixelUnits(unit, value.X),
				ToPixelUnits(unit, value.Y));
		}

		public static double FromPixelUnits(ComplexUnitType unit, double size)
		{
			// Measures two units and inverts the ratio: at density 2, two Dip are 4 pixels, the
			// scale is 0.5, and 20 pixels become 10 Dip.
			var val = TypedValue.ApplyDimension(
				unit,
				2.0f,
				Resources.System.DisplayMetrics);

			var scale = 2d / val;

			return size * scale;
		}

		public static int FromPixelUnits(ComplexUnitType unit, int size)
		{
			return (int)Math.Ceiling(FromPixelUnits(unit, (double)size));
		}

		public static Infragistics.Core.Graphics.Thickness FromPixelUnits(ComplexUnitType unit, Infragistics.Core.Graphics.Thickness thickness)
		{
			return new Infragistics.Core.Graphics.Thickness()
			{
				Left = FromPixelUnits(unit, thickness.Left),
				Right = FromPixelUnits(unit, thickness.Right),
				Top = FromPixelUnits(unit, thickness.Top),
				Bottom = FromPixelUnits(unit, thickness.Bottom)
			};
		}

		public static Core.Rect FromPixelUnits(ComplexUnitType unit, Core.Rect value)
		{
			return new Core.Rect(
				FromPixelUnits(unit, value.Left),
				FromPixelUnits(unit, value.Top),
				FromPixelUnits(unit, value.Width),
				FromPixelUnits(unit, value.Height));
		}

		public static Core.Point FromPixelUnits(ComplexUnitType unit, Core.Point value)
		{
			return new Core.Point(
				FromPixelUnits(unit, value.X),
				FromPixelUnits(unit, value.Y));
		}

		#endregion
		#region FontInfo

		public static TypefaceStyle GetFontStyle(FontInfo info, TypefaceStyle? defaultStyle = null)
		{
			// A null info yields defaultStyle, or Normal when none is given; a non-null info
			// decides the style itself, so defaultStyle is then ignored.
			TypefaceStyle result = defaultStyle ?? TypefaceStyle.Normal;

			if (info != null)
			{
				// Italic is tested first so that bold plus italic maps to BoldItalic; values other
				// than the exact literals count as not set.
				if (FontUtil.Italic_Literal.Equals(info.FontStyle))
				{
					if (FontUtil.Bold_Literal.Equals(info.FontWeight))
					{
						result = TypefaceStyle.BoldItalic;
					}
					else
					{
						result = TypefaceStyle.Italic;
					}
				}
				else if (FontUtil.Bold_Literal.Equals(info.FontWeight))
				{
					result = TypefaceStyle.Bold;
				}
				else
				{
					result = TypefaceStyle.Normal;
				}
			}

			return result;
		}

		public static string GetFontFamily(FontInfo info, string defaultFamily = null)
		{
			return (info == null) ? defaultFamily : info.FontFamily;
		}

		public static double GetFontSize(FontInfo info, double? defaultSize = null)
		{
			if (info == null)
			{
				if (defaultSize != null)
				{
					// Only the fallback size is converted from scaled pixels to pixels; an
					// existing FontInfo's size is returned as stored, and with neither an info nor
					// a default the size is 0.
					return ToPixelUnits(ComplexUnitType.Sp, (double)defaultSize); 
				}
				else
				{
					return 0;
				}
			}
			else
			{
				return info.FontSize;
			}
		}

		public static Typeface GetTypeface(FontInfo fontInfo)
		{
			// A cached Typeface is reused, so later changes to the same FontInfo's family, style
			// or weight are not picked up until RefreshTypeface runs.
			if (fontInfo.OtherInfo is Typeface)
			{
				return (Typeface)fontInfo.OtherInfo;
			}

			var result = Typeface.Create(fontInfo.FontFamily,
				GetFontStyle(fontInfo));

			fontInfo.OtherInfo = result;

			return result;
		}

		public static void SetTypeface(FontInfo fontInfo, Typeface typeface)
		{
			fontInfo.OtherInfo = typeface;
		}

		public static void RefreshTypeface(FontInfo fontInfo)		
		{
			// Clearing the cache first is required; otherwise GetTypeface would return the stale
			// cached Typeface.
			fontInfo.OtherInfo = null;

			fontInfo.OtherInfo = GetTypeface(fontInfo);
		}

		public static FontInfo GetFontInfo(string fontFamily, double fontSize, TypefaceStyle style)
		{
			FontInfo result = new FontInfo();

			switch (style)
			{
				case TypefaceStyle.Bold:
					result.FontWeight = FontUtil.Bold_Literal;
					break;
				case TypefaceStyle.BoldItalic:
					result.FontWeight = FontUtil.Bold_Literal;
					result.FontStyle = FontUtil.Italic_Literal;
					break;
				case TypefaceStyle.Italic:
					result.FontStyle = FontUtil.Italic_Literal;
					break;
				case TypefaceStyle.Normal:
				default:
					break;
			}

			result.FontSize = fontSize;
			result.FontFamily = fontFamily;

			return result;
		}

		public static FontInfo SetFontFamily(FontInfo fontInfo, string family, 
			double? defaultSize = null, TypefaceStyle? defaultStyle = null)
		{
			// Builds a fresh FontInfo instead of changing the given one, so the result carries no
			// cached Typeface; with a null fontInfo the missing parts come from the defaults. The
			// two methods below follow the same pattern.
			return GetFontInfo(family, 
				GetFontSize(fontInfo, defaultSize),
				GetFontStyle(fontInfo, defaultStyle));
		}

		public static FontInfo SetFontSize(FontInfo fontInfo, double fontSize, 
			string defaultFamily = null, TypefaceStyle? defaultStyle = null)
		{
			return GetFontInfo(
				GetFontFamily(fontInfo, defaultFamily), 
				fontSize, 
				GetFontStyle(fontInfo, defaultStyle));
		}

		public static FontInfo SetFontStyle(FontInfo fontInfo, TypefaceStyle style, 
			string defaultFamily = null, double? defaultSize = null)
		{
			return GetFontInfo(
				GetFontFamily(fontInfo, defaultFamily),
				GetFontSize(fontInfo, defaultSize),
				style);
		}
        #endregion

        #region Brush

        public static Color GetDroidColor(Infragistics.Portable.Graphics.Media.Brush b)
        {
            // Android's Color constructor takes red, green, blue, then alpha.
            return new Color(b.Color.R, b.Color.G, b.Color.B, b.Color.A);
        }
        #endregion
    }
}
