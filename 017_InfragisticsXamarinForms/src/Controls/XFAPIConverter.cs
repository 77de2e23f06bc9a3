using System;
using PV = Infragistics.Portable;
using PK = Infragistics.Core;
using Infragistics.XamarinForms.Controls;
using PVG = Infragistics.Portable.Graphics.Media;

namespace Infragistics.XamarinForms.Controls
{
    using Xamarin.Forms;
    /// <summary>
    /// A class providing static helper methods for converting data for the Xamarin.Forms API.
    /// </summary>
    internal class XFAPIConverter
    {
        #region Methods
        #region Static
        #region FontAttributes

        /// <summary>
        /// Gets the <see cref="FontInfo"/> object's font attributes (bold/italic) as a <see cref="FontAttributes"/>.
        /// </summary>
        public static FontAttributes GetFontAttributes(PV.FontInfo info, FontAttributes? defaultStyle = null)
        {
            FontAttributes attributes = FontAttributes.None;
            if (info != null)
            {
                // Italic is assigned first and Bold is ORed in afterwards, so a font with both
                // styles gets Italic | Bold.
                if (PV.FontUtil.Italic_Literal.Equals(info.FontStyle))
                    attributes = FontAttributes.Italic;
                if (PV.FontUtil.Bold_Literal.Equals(info.FontWeight))
                    attributes |= FontAttributes.Bold;
            }
            else
            {
                // A null FontInfo gives defaultStyle if one was supplied, otherwise None.
                if (!defaultStyle.HasValue)
                    return FontAttributes.None;
                else
                    return defaultStyle.GetValueOrDefault();
            }

            return attributes;
        }

        /// <summary>
        /// Sets the <see cref="FontInfo"/> object's font attributes (bold/italic) to the values specified in the supplied <see cref="FontAttributes"/> argument.
        /// </summary>
        public static PV.FontInfo SetFontAttributes(
            PV.FontInfo font, 
            FontAttributes fontAttributes, 
            string defaultFamily = null,
            double? defaultSize = null)
        {
            // A new FontInfo is always returned and the input is left unchanged. When font is
            // null, defaultFamily and defaultSize fill in, and the size may be NaN.
            return XFAPIConverter.GetFontInfo(
                XFAPIConverter.GetFontFamily(font, defaultFamily),
                XFAPIConverter.GetFontSize(font, defaultSize),
                fontAttributes);
        }

        #endregion

        #region FontProperty

        /// <summary>
        /// Returns the Font from a FontInfo
        /// </summary>
        public static Font GetFont(PV.FontInfo info)
        {
            if (info == null)
            {
                return Font.Default;
            }

            // OtherInfo caches the Font that was built for this FontInfo. If the family, size or
            // style later change without clearing it, the cached Font is returned stale.
            if (info.OtherInfo is Font)
            {
                return (Font)info.OtherInfo;
            }

            // cache it
            Font font = XFAPIConverter.GetFont(info.FontFamily, info.FontSize, GetFontAttributes(info));
            info.OtherInfo = font;

            return font;
        }

        /// <summary>
        /// Gets the <see cref="Font"/> for the specified font attributes.
        /// </summary>
        public static Font GetFont(string fontFamily, double fontSize, FontAttributes attributes)
        {
            var font = Font.Default;
            // With a blank family the system font is used at the same size.
            if (!string.IsNullOrWhiteSpace(fontFamily))
            {
                font = Font.OfSize(fontFamily, fontSize);
            }
            else
            {
                font = Font.SystemFontOfSize(fontSize);
            }

            // WithAttributes is applied only when the attributes differ, so the common case skips
            // building another Font.
            if (attributes != font.FontAttributes)
            {
                return font.WithAttributes(attributes);
            }

            return font;
        }



        /// <summary>
        /// Returns a new <see cref="FontInfo"/> with the family of the specified font info and the size and attributes of the supplied <see cref="Font"/>.
        /// </summary>
        public static PV.FontInfo SetFont(PV.FontInfo font, Font newFont)
        {
            // Only the family comes from the old info. Weight and style are set only when the new
            // font has them, so a regular new font leaves them at FontInfo defaults.
            PV.FontInfo fontInfo = new PV.FontInfo();

            fontInfo.FontFamily = font.FontFamily;
            fontInfo.FontSize = newFont.FontSize;
            if ((newFont.FontAttributes & FontAttributes.Bold) == FontAttributes.Bold)
                fontInfo.FontWeight = PV.FontUtil.Bold_Literal;
            if ((newFont.FontAttributes & FontAttributes.Italic) == FontAttributes.Italic)
                fontInfo.FontStyle = PV.FontUtil.Italic_Literal;
            // The new font is seeded into the cache, so GetFont returns it without rebuilding.
            fontInfo.OtherInfo = newFont;

            return fontInfo;
        }

        /// <summary>
        /// Returns a new <see cref="FontInfo"/> instance that is equivalent to the specified font.
        /// </summary>
        /// <param name="font">A <see cref="Font"/> instance that represents a TrueType font.</param>
        /// <returns>A new <see cref="FontInfo"/> instance.</returns>
        public static PV.FontInfo GetFontInfo( Font font )
        {
            PV.FontInfo info = GetFontInfo(font.FontFamily, font.FontSize, font.FontAttributes);
            info.OtherInfo = font;

            return info;
        }

        /// <summary>
        /// Returns a new <see cref="FontInfo"/> instance that has the given 
        /// family name, size and weight.
        /// </summary>
        public static PV.FontInfo GetFontInfo( string fontFamily, double fontSize, FontAttributes attributes )
        {
            PV.FontInfo info = new PV.FontInfo();
            // Flags that are not set leave the weight or style at FontInfo defaults.
            if ((attributes & FontAttributes.Bold) == FontAttributes.Bold)
                info.FontWeight = PV.FontUtil.Bold_Literal;

            if ((attributes & FontAttributes.Italic) == FontAttributes.Italic)
                info.FontStyle = PV.FontUtil.Italic_Literal;
            info.FontSize = fontSize;
            info.FontFamily = fontFamily;

            return info;
        }

        #endregion

        #region FontFamily

        /// <summary>
        /// Gets the <see cref="FontInfo.FontFamily"/> that the specified font is using.
        /// </summary>
        public static string GetFontFamily( PV.FontInfo font, string defaultFamily = null )
        {
            if (font == null)
                return defaultFamily;

            return font.FontFamily;
        }

        /// <summary>
        /// Sets the <see cref="Font.FontFamily"/> that the specified font will use.
        /// </summary>
        public static PV.FontInfo SetFontFamily(PV.FontInfo font, string fontFamily, double? defaultSize = null, FontAttributes? defaultStyle = null )
        {
            return XFAPIConverter.GetFontInfo(fontFamily, XFAPIConverter.GetFontSize(font, defaultSize), XFAPIConverter.GetFontAttributes(font, defaultStyle));
        }

        #endregion

        #region FontSize

        /// <summary>
        /// Gets the <see cref="FontInfo.FontSize"/> that the specified font has been set to use.
        /// </summary>
        public static double GetFontSize(PV.FontInfo font, double? defaultSize = null)
        {
            if (font == null)
            {
                // NaN marks an unknown size when neither a font nor a default is given.
                if (!defaultSize.HasValue)
                    return Double.NaN;
                else
                    return defaultSize.GetValueOrDefault();
            }

            return font.FontSize;
        }

        /// <summary>
        /// Sets the <see cref="Font.FontSize"/> that the specified font has been set to use.
        /// </summary>
        public static PV.FontInfo SetFontSize(PV.FontInfo font, double fontSize, string defaultFamily = null, FontAttributes? defaultStyle = null )
        {
            return XFAPIConverter.GetFontInfo(XFAPIConverter.GetFontFamily(font, defaultFamily), fontSize, XFAPIConverter.GetFontAttributes(font, defaultStyle));
        }

        #endregion
        #region Points
        /// <summary>
        /// Gets <see cref="PK.Point"/> for the specified <see cref="Point"/> object.
        /// </summary>
        public static PK.Point Convert(Point point) 
        { 
            return new PK.Point( point.X, point.Y ); 
        }
        /// <summary>
        /// Gets <see cref="Point"/> for the specified <see cref="PK.Point"/> object.
        /// </summary>
        public static Point Convert(PK.Point point) 
        { 
            return new Point( point.X, point.Y ); 
        }
        #endregion //Points
        #region PointInternals
        /// <summary>
        /// Gets <see cref="PV.Point"/> for the specified <see cref="Point"/> object.
        /// </summary>
        internal static PV.Point ConvertInternal(Point point) 
        { 
            return new PV.Point( point.X, point.Y ); 
        }
        /// <summary>
        /// Gets <see cref="Point"/> for the specified <see cref="PV.Point"/> object.
        /// </summary>
        internal static Point ConvertInternal(PV.Point point) 
        { 
            return new Point( point.X, point.Y ); 
        }
        #endregion //PointsInternals
         #region Rects

        /// <summary>
        /// Converts the specified Xamarin.Forms based <see cref="Infragistics.XamarinForms.Rect"/> into an equivalent <see cref="PK.Rect"/>.
        /// </summary>
        /// <param name="rect">The Xamarin.Forms based <see cref="Infragistics.XamarinForms.Rect"/>.</param>
        /// <returns>A <see cref="PK.Rect"/>.</returns>
        public static PK.Rect Convert(Infragistics.XamarinForms.Rect rect)
        {
            return new PK.Rect(rect.Left, rect.Top, rect.Width, rect.Height);
        }

        /// <summary>
        /// Converts the specified <see cref="PK.Rect"/> into an equivalent <see cref="Infragistics.XamarinForms.Rect"/>.
        /// </summary>
        /// <param name="rect">The <see cref="PK.Rect"/>.</param>
        /// <returns>A Xamarin.Forms based <see cref="Infragistics.XamarinForms.Rect"/>.</returns>
        public static Infragistics.XamarinForms.Rect Convert(PK.Rect rect)
        {
            return new Infragistics.XamarinForms.Rect(rect.Left, rect.Top, rect.Width, rect.Height);
        }

        #endregion //Rects
        #region RectsInternals

        /// <summary>
        /// Converts the specified Xamarin.Forms based <see cref="Infragistics.XamarinForms.Rect"/> into an equivalent <see cref="PV.Rect"/>.
        /// </summary>
        /// <param name="rect">The Xamarin.Forms based <see cref="Infragistics.XamarinForms.Rect"/>.</param>
        /// <returns>A <see cref="PV.Rect"/>.</returns>
        internal static PV.Rect ConvertInternal(Infragistics.XamarinForms.Rect rect)
        {
            return new PV.Rect(rect.Left, rect.Top, rect.Width, rect.Height);
        }

        /// <summary>
        /// Converts the specified <see cref="PV.Rect"/> into an equivalent <see cref="Infragistics.XamarinForms.Rect"/>.
        /// </summary>
        /// <param name="rect">The <see cref="PV.Rect"/>.</param>
        /// <returns>A Xamarin.Forms based <see cref="Infragistics.XamarinForms.Rect"/>.</returns>
        internal static Infragistics.XamarinForms.Rect ConvertInternal(PV.Rect rect)
        {
            return new Infragistics.XamarinForms.Rect(rect.Left, rect.Top, rect.Width, rect.Height);
        }

        #endregion //Rects

        #region Thicknesses

        /// <summary>
        /// Converts the specified Xamarin.Forms <see cref="Thickness"/> into an equivalent <see cref="PK.Graphics.Thickness"/>.
        /// </summary>
        /// <param name="thickness">The Xamarin.Forms <see cref="Thickness"/>.</param>
        /// <returns>A <see cref="PK.Graphics.Thickness"/>.</returns>
        public static PK.Graphics.Thickness Convert(Xamarin.Forms.Thickness thickness)
        {
            return new PK.Graphics.Thickness(thickness.Left, thickness.Top, thickness.Right, thickness.Bottom);
        }

        /// <summary>
        /// Converts the specified <see cref="PK.Graphics.Thickness"/> into an equivalent <see cref="Thickness"/>.
        /// </summary>
        /// <param name="thickness">The <see cref="PK.Graphics.Thickness"/>.</param>
        /// <returns>A Xamarin.Forms <see cref="Thickness"/>.</returns>
        public static Xamarin.Forms.Thickness Convert(PK.Graphics.Thickness thickness)
        {
            return new Xamarin.Forms.Thickness(thickness.Left, thickness.Top, thickness.Right, thickness.Bottom);
        }

        #endregion //Thicknesses
        #region ThicknessesInternal

        /// <summary>
        /// Converts the specified Xamarin.Forms <see cref="Thickness"/> into an equivalent <see cref="PVG.Thickness"/>.
        /// </summary>
        /// <param name="thickness">The Xamarin.Forms <see cref="Thickness"/>.</param>
        /// <returns>A <see cref="PVG.Thickness"/>.</returns>
        internal static PVG.Thickness ConvertInternal(Xamarin.Forms.Thickness thickness)
        {
            return new PVG.Thickness(thickness.Left, thickness.Top, thickness.Right, thickness.Bottom);
        }

        /// <summary>
        /// Converts the specified <see cref="PVG.Thickness"/> into an equivalent <see cref="Thickness"/>.
        /// </summary>
        /// <param name="thickness">The <see cref="PVG.Thickness"/>.</param>
        /// <returns>A Xamarin.Forms <see cref="Thickness"/>.</returns>
        internal static Xamarin.Forms.Thickness ConvertInternal(PVG.Thickness thickness)
        {
            return new Xamarin.Forms.Thickness(thickness.Left, thickness.Top, thickness.Right, thickness.Bottom);
        }

        #endregion //Thicknesses

        #region Brushes

        /// <summary>
        /// Converts the Xamarin.Forms specific <see cref="Infragistics.XamarinForms.Brush"/> object into a platform independent
        /// <see cref="PK.Graphics.Brush"/> object.
        /// </summary>
        public static PK.Graphics.Brush Convert(Infragistics.XamarinForms.Brush b)
        {
            if (b == null) return null;
            if (b is Infragistics.XamarinForms.SolidColorBrush)
            {
                Infragistics.XamarinForms.SolidColorBrush br = (Infragistics.XamarinForms.SolidColorBrush)b;
                return new PK.Graphics.SolidColorBrush() { Color = XFAPIConverter.Convert(br.Color) };
            }
            // Any brush that is not solid is cast directly, so a brush type other than these two
            // throws InvalidCastException.
            Infragistics.XamarinForms.LinearGradientBrush lbrush = (Infragistics.XamarinForms.LinearGradientBrush)b;
            PK.Graphics.LinearGradientBrush newBrush = new PK.Graphics.LinearGradientBrush();
            newBrush.StartX = lbrush.StartX;
            newBrush.StartY = lbrush.StartY;
            newBrush.EndX = lbrush.EndX;
            newBrush.EndY = lbrush.EndY;
            // The stops are copied in list order and are not sorted or checked.
            foreach (Infragistics.XamarinForms.GradientStop gstop in lbrush.GradientStops)
            {
                PK.Graphics.GradientStop newGstop = new PK.Graphics.GradientStop();
                newGstop.Color = XFAPIConverter.Convert(gstop.Color);
                newGstop.Offset = gstop.Offset;
                newBrush.GradientStops.Add(newGstop);
            }
            return newBrush;
        }

        /// <summary>
        /// Converts the platform independent <see cref="PK.Graphics.Brush"/> object into a Xamarin.Forms 
        /// specific <see cref="Infragistics.XamarinForms.Brush"/> object.
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static Infragistics.XamarinForms.Brush Convert( PK.Graphics.Brush b )
        {
            if ( b == null ) return null;

            if ( b is PK.Graphics.SolidColorBrush )
            {
                var br = (PK.Graphics.SolidColorBrush)b;
                return new Infragistics.XamarinForms.SolidColorBrush() { Color = XFAPIConverter.Convert( br.Color ) };
            }
            // Here too, a brush type other than solid or linear gradient fails the cast.
            var lbrush = (PK.Graphics.LinearGradientBrush)b;
            var newBrush = new Infragistics.XamarinForms.LinearGradientBrush();

            newBrush.StartX = lbrush.StartX;
            newBrush.StartY = lbrush.StartY;
            newBrush.EndX = lbrush.EndX;
            newBrush.EndY = lbrush.EndY;

            foreach ( var gstop in lbrush.GradientStops )
            {
                var newGstop = new Infragistics.XamarinForms.GradientStop();
                newGstop.Color = XFAPIConverter.Convert( gstop.Color );
                newGstop.Offset = gstop.Offset;

                newBrush.GradientStops.Add( newGstop );
            }

            return newBrush;
        }

        #endregion //Brushes
        #region BrushesInternals

        /// <summary>
        /// Converts the platform independent <see cref="PVG.Brush"/> object into a Xamarin.Forms 
        /// specific <see cref="Infragistics.XamarinForms.Brush"/> object.
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        internal static Infragistics.XamarinForms.Brush ConvertInternal(PVG.Brush b)
        {
            if (b == null) return null;

            // Anything not flagged IsGradient is treated as solid, and only its Color is read.
            if (!b.IsGradient)
            {
                var br = b;
                return new Infragistics.XamarinForms.SolidColorBrush() { Color = XFAPIConverter.ConvertInternal(br.Color) };
            }
            // A gradient brush that is not linear fails this cast.
            var lbrush = (PVG.LinearGradientBrush)b;
            var newBrush = new Infragistics.XamarinForms.LinearGradientBrush();

            newBrush.StartX = lbrush.StartX;
            newBrush.StartY = lbrush.StartY;
            newBrush.EndX = lbrush.EndX;
            newBrush.EndY = lbrush.EndY;

            foreach (var gstop in lbrush.GradientStops)
            {
                var newGstop = new Infragistics.XamarinForms.GradientStop();
                newGstop.Color = XFAPIConverter.ConvertInternal(gstop.Color);
                newGstop.Offset = gstop.Offset;

                newBrush.GradientStops.Add(newGstop);
            }

            return newBrush;
        }


        /// <summary>
        /// Converts the Xamarin.Forms specific <see cref="Infragistics.XamarinForms.Brush"/> object into a platform independent
        /// <see cref="PVG.Brush"/> object.
        /// </summary>
        internal static PVG.Brush ConvertInternal(Infragistics.XamarinForms.Brush b)
        {
            if (b == null) return null;
            if (b is Infragistics.XamarinForms.SolidColorBrush)
            {
                Infragistics.XamarinForms.SolidColorBrush br = (Infragistics.XamarinForms.SolidColorBrush)b;
                return new PVG.Brush() { Color = XFAPIConverter.ConvertInternal(br.Color) };
            }
            Infragistics.XamarinForms.LinearGradientBrush lbrush = (Infragistics.XamarinForms.LinearGradientBrush)b;
            PVG.LinearGradientBrush newBrush = new PVG.LinearGradientBrush();
            // The default corner-to-corner direction is flagged as not custom, so the portable
            // brush can keep its own default behaviour for it.
            newBrush.UseCustomDirection = lbrush.StartX != .0 || lbrush.StartY != .0 || lbrush.EndX != 1.0 || lbrush.EndY != 1.0;
            newBrush.StartX = lbrush.StartX;
            newBrush.StartY = lbrush.StartY;
            newBrush.EndX = lbrush.EndX;
            newBrush.EndY = lbrush.EndY;

            // The array is sized up front from Count. The index fills it in enumeration order.
            Portable.Graphics.Media.GradientStop[] newGradientStops = new Portable.Graphics.Media.GradientStop[lbrush.GradientStops.Count];
            int gradientStopIndex = 0;
            foreach (Infragistics.XamarinForms.GradientStop gstop in lbrush.GradientStops)
            {
                PVG.GradientStop newGstop = new PVG.GradientStop();
                newGstop.Color = XFAPIConverter.ConvertInternal(gstop.Color);
                newGstop.Offset = gstop.Offset;
                newGradientStops[gradientStopIndex] = newGstop;
                gradientStopIndex++;
            }
            newBrush.GradientStops = newGradientStops;
            return newBrush;
        }


        #endregion //BrushesInternals

        #region Colors

        /// <summary>
        /// Converts the Xamarin.Forms <see cref="Color"/> struct into a <see cref="PK.Graphics.Color"/>.
        /// </summary>
        public static PK.Graphics.Color Convert(Color color)
        {
            // Each channel is scaled from 0..1 to 0..255 and truncated, so 0.999 becomes 254.
            // Values above 1 overflow the byte cast.
            return PK.Graphics.Color.FromArgb(
                (byte)(color.A * 255),
                (byte)(color.R * 255),
                (byte)(color.G * 255),
                (byte)(color.B * 255));
        }

        /// <summary>
        /// Converts the <see cref="PK.Graphics.Color"/> into a Xamarin.Forms <see cref="Color"/> struct
        /// </summary>
        public static Color Convert(PK.Graphics.Color color)
        {
            // This is the inverse scaling: 255 maps to 1.0 and 128 to about 0.502. Because the
            // forward direction truncates, a round trip can lower a channel by one step.
            return Color.FromRgba((double)color.R / 255, (double)color.G / 255, (double)color.B / 255, (double)color.A / 255);
        }

        #endregion //Colors

        #region ColorsInternal

        /// <summary>
        /// Converts the <see cref="PVG.Color"/> into a Xamarin.Forms <see cref="Color"/> struct
        /// </summary>
        internal static Color ConvertInternal(PVG.Color color)
        {
            return Color.FromRgba((double)color.R / 255, (double)color.G / 255, (double)color.B / 255, (double)color.A / 255);
        }


        /// <summary>
        /// Converts the Xamarin.Forms <see cref="Color"/> struct into a <see cref="PVG.Color"/>.
        /// </summary>
        internal static PVG.Color ConvertInternal(Color color)
        {
            return PVG.Color.FromArgb(
                (byte)(color.A * 255),
                (byte)(color.R * 255),
                (byte)(color.G * 255),
                (byte)(color.B * 255));
        }

        #endregion //ColorsInternal

        #region Units

        /// <summary/>
        public static double ToPixelUnits(double value)
        {
            // These overloads forward to the platform converter. The Xamarin.Forms Rect overload
            // below is assembled field by field.
            return PlatformAPIConverter.ToPixelUnits(value);
        }

        /// <summary/>
        public static int ToPixelUnits(int value)
        {
            return PlatformAPIConverter.ToPixelUnits(value);
        }

        /// <summary/>
        public static PK.Graphics.Thickness ToPixelUnits(PK.Graphics.Thickness value)
        {
            return PlatformAPIConverter.ToPixelUnits(value);
        }

        /// <summary/>
        public static PK.Rect ToPixelUnits(PK.Rect value)
        {
            return PlatformAPIConverter.ToPixelUnits(value);
        }

        /// <summary/>
        public static PK.Point ToPixelUnits(PK.Point value)
        {
            return PlatformAPIConverter.ToPixelUnits(value);
        }

        /// <summary/>
        public static double FromPixelUnits(double value)
        {
            return PlatformAPIConverter.FromPixelUnits(value);
        }

        /// <summary/>
        public static int FromPixelUnits(int value)
        {
            return PlatformAPIConverter.FromPixelUnits(value);
        }

        /// <summary/>
        public static PK.Graphics.Thickness FromPixelUnits(PK.Graphics.Thickness value)
        {
            return PlatformAPIConverter.FromPixelUnits(value);
        }

        /// <summary/>
        public static PK.Rect FromPixelUnits(PK.Rect value)
        {
            return PlatformAPIConverter.FromPixelUnits(value);
        }

        /// <summary/>
        public static Point FromPixelUnits(Point value)
        {
            return PlatformAPIConverter.FromPixelUnits(value);
        }

        /// <summary/>
        public static Infragistics.XamarinForms.Rect FromPixelUnits(Infragistics.XamarinForms.Rect value)
        {
            // Each field is converted separately, so an empty rect's infinite values pass through
            // the unit conversion unchanged in form.
            return new XamarinForms.Rect(
                PlatformAPIConverter.FromPixelUnits(value.Left),
                PlatformAPIConverter.FromPixelUnits(value.Top),
                PlatformAPIConverter.FromPixelUnits(value.Width),
                PlatformAPIConverter.FromPixelUnits(value.Height));
        }
        #endregion //Units
        #endregion //Static	
        #endregion //Methods
    }
}
