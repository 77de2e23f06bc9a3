/*
 * Derives new brushes from existing ones (lightened, opacity-scaled, contrasting, or blended
 * between two brushes) for both solid brushes and linear gradients. Gradients are detected by
 * IsGradient and then cast to LinearGradientBrush, so a brush reporting IsGradient must be one.
 * GetInterpolation sorts each end into solid or linear, stands in a transparent colour for a
 * missing end, and dispatches to SolidSolid, SolidLinear or LinearLinear, which blend colours per
 * stop through ColorUtil.GetInterpolation. The contrast helpers pick whichever of a dark and a
 * light choice gives the larger ratio against the brush's colour.
 */
using Infragistics.Portable.Graphics.Media;
using System;
using System.Linq;



namespace Infragistics.Portable 
{
    internal static class BrushUtil
    {
        /// <summary>
        /// Null passes through. A gradient is cloned and each of the clone's stops gets a lightened
        /// colour; a solid brush yields a new brush with the lightened colour.
        /// </summary>
        public static Brush GetLightened(this Brush brush, double interpolation)
        {
            if (brush == null)
            {
                return brush;
            }

            if (brush.IsGradient)
            {
                LinearGradientBrush lg = ((LinearGradientBrush)brush).Clone();
                for (int i = 0; i < lg.GradientStops.Length; i++)
                {
                    GradientStop gs = lg.GradientStops[i];
                    gs.Color = gs.Color.GetLightened(interpolation);
                }
                return lg;
            }
            else
            {
                Color result = brush.Color.GetLightened(interpolation);
                return new Brush { Color = result };
            }
        }

        public static Brush FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Brush { Color = Color.FromArgb(a, r, g, b) };
        }

        /// <summary>
        /// Returns (usable, colour) for the contrast test. Null counts as usable with transparent
        /// black. A gradient without stops is unusable, and any other gradient contributes its
        /// first stop's colour. A solid brush contributes its own Color.
        /// </summary>
        private static Tuple<bool, Infragistics.Portable.Graphics.Media.Color> ExtractTestColor(Brush brush)
        {
            Infragistics.Portable.Graphics.Media.Color clr = Infragistics.Portable.Graphics.Media.Color.FromArgb(0, 0, 0, 0);
            if (brush == null)
            {
                return new Tuple<bool, Graphics.Media.Color>(true, clr);
            }

            if (brush is LinearGradientBrush)
            {
                if (((LinearGradientBrush)brush).GradientStops == null ||
                    ((LinearGradientBrush)brush).GradientStops.Length < 1)
                {
                    return new Tuple<bool, Graphics.Media.Color>(false, clr);
                }
                clr = ((LinearGradientBrush)brush).GradientStops[0].Color;
            }
            else
            {
                clr = brush.Color;
            }
            return new Tuple<bool, Graphics.Media.Color>(true, clr);
        }

        /// <summary>
        /// Picks darkBrush or lightBrush, whichever contrasts more with brush. If any of the three
        /// is a gradient without stops, darkBrush is returned as is.
        /// </summary>
        public static Brush GetContrastingBrush(Brush brush, Brush darkBrush, Brush lightBrush)
        {
            
            Tuple<bool, Infragistics.Portable.Graphics.Media.Color> brushRet = ExtractTestColor(brush);
            if (!brushRet.Item1)
            {
                return darkBrush;
            }
            Infragistics.Portable.Graphics.Media.Color brushColor = brushRet.Item2;

            Infragistics.Portable.Graphics.Media.Color darkColor;
            Tuple<bool, Infragistics.Portable.Graphics.Media.Color> darkRet = ExtractTestColor(darkBrush);
            if (!darkRet.Item1)
            {
                return darkBrush;
            }
            darkColor = darkRet.Item2;

            Tuple<bool, Infragistics.Portable.Graphics.Media.Color> lightRet = ExtractTestColor(lightBrush);
            if (!lightRet.Item1)
            {
                return darkBrush;
            }
            Infragistics.Portable.Graphics.Media.Color lightColor = lightRet.Item2;

            double[] lSat = brushColor.GetAHSL();
            double[] lightSat = lightColor.GetAHSL();
            double[] darkSat = darkColor.GetAHSL();

            // Both ratios have the (lighter + 0.05) / (darker + 0.05) form of the WCAG contrast
            // ratio, built on element 3 of each GetAHSL array. Example with values 0.2 for the
            // brush, 0 for dark and 1 for light: darkLum = 0.25 / 0.05 = 5 and lightLum = 1.05 /
            // 0.25 = 4.2, so darkBrush wins; a tie picks lightBrush.
            double darkLum = (lSat[3] + 0.05) / (darkSat[3] + 0.05);
            double lightLum = (lightSat[3] + 0.05) / (lSat[3] + 0.05);
            if (darkLum > lightLum)
            {
                return darkBrush;
            }
            return lightBrush;
        }

        /// <summary>
        /// Same test as GetContrastingBrush, but it takes colours and returns a new solid brush of
        /// darkColor or lightColor. A null brush is tested as transparent black, and a gradient
        /// without stops gives darkColor straight away.
        /// </summary>
        public static Infragistics.Portable.Graphics.Media.Brush GetContrasting(Brush brush, Infragistics.Portable.Graphics.Media.Color darkColor, Infragistics.Portable.Graphics.Media.Color lightColor)
        {
            Infragistics.Portable.Graphics.Media.Color brushColor;
            if (brush is LinearGradientBrush)
            {
                if (((LinearGradientBrush)brush).GradientStops == null ||
                    ((LinearGradientBrush)brush).GradientStops.Length < 1)
                {
                    return new Brush { Color = darkColor };
                }
                brushColor = ((LinearGradientBrush)brush).GradientStops[0].Color;
            }
            else
            {
                brushColor = brush != null ? brush.Color : Infragistics.Portable.Graphics.Media.Color.FromArgb(0, 0, 0, 0);
            }

            double[] lSat = brushColor.GetAHSL();
            double[] lightSat = lightColor.GetAHSL();
            double[] darkSat = darkColor.GetAHSL();
            
            
            double darkLum = (lSat[3] + 0.05) / (darkSat[3] + 0.05);
            double lightLum = (lightSat[3] + 0.05) / (lSat[3] + 0.05);
            if (darkLum > lightLum)
            {
                return new Brush { Color = darkColor };
            }
            return new Brush { Color = lightColor };
        }

        /// <summary>
        /// Null passes through. Scales alpha by opacity and rounds, leaving R, G and B alone: alpha
        /// 200 at opacity 0.5 becomes 100. The product fits a byte only for opacity between 0 and
        /// 1. Gradients are cloned and each stop's alpha is scaled.
        /// </summary>
        public static Brush ModifyOpacity(this Brush brush, double opacity)
        {
            if (brush == null)
            {
                return null;
            }

            if (brush.IsGradient)
            {
                LinearGradientBrush lg = ((LinearGradientBrush)brush).Clone();
                for (int i = 0; i < lg.GradientStops.Length; i++)
                {
                    GradientStop gs = lg.GradientStops[i];
                    gs.Color = Infragistics.Portable.Graphics.Media.Color.FromArgb((byte)(Math.Round(gs.Color.A *     opacity)), gs.Color.R, gs.Color.G, gs.Color.B);
                }
                return lg;
            }
            else
            {
                Infragistics.Portable.Graphics.Media.Color result = Infragistics.Portable.Graphics.Media.Color.FromArgb((byte)Math.Round(brush.Color.A * opacity), brush.Color.R, brush.Color.G, brush.Color.B);
                return new Brush { Color = result };
            }
        }

        /// <summary>
        /// Blends two brushes in RGB.
        /// </summary>
        public static Brush GetInterpolation(Brush minimum, double interpolation, Brush maximum)
        {
            return GetInterpolation(minimum, interpolation, maximum, InterpolationMode.RGB);
        }

        /// <summary>
        /// Blends two brushes, either of which may be null, with interpolation as the weight
        /// towards maximum. When both are null, the result is a new brush whose Fill is
        /// transparent.
        /// </summary>
        public static Brush GetInterpolation(Brush minimum, double interpolation, Brush maximum, InterpolationMode interpolationMode)
        {
            Brush result = new Brush();
            
	        if (minimum == null && maximum == null)
	        {
                result.Fill = "transparent";
                return result; 
	        }

            Brush minSolidBrush = null;
            Brush maxSolidBrush = null;

            LinearGradientBrush minLinearBrush = null;
	        LinearGradientBrush maxLinearBrush = null;
	
	        // A missing minimum becomes maximum's colour with alpha 0, or transparent white when
	        // maximum is a gradient, so the blend fades the other end in or out.
	        if (minimum == null)
	        {
                Infragistics.Portable.Graphics.Media.Color minColor = maximum.IsGradient == false ?
                    new Infragistics.Portable.Graphics.Media.Color { A = 0, R = maximum.Color.R, G = maximum.Color.G, B = maximum.Color.B } :
                    new Infragistics.Portable.Graphics.Media.Color { A = 0, R = 255, G = 255, B = 255 };
		        minSolidBrush = new Brush { Color = minColor ,};
	        }
	        else if (minimum.IsGradient)
	        {
		        minLinearBrush = (LinearGradientBrush)minimum;
	        }
	        else
	        {
		        minSolidBrush = minimum;
	        }
        	
	        // Mirror of the minimum case. Minimum cannot be null here, because the both-null case
	        // returned above.
	        if (maximum == null)
            {
                
                Infragistics.Portable.Graphics.Media.Color maxColor = minimum.IsGradient == false ?
                    new Infragistics.Portable.Graphics.Media.Color { A = 0, R = minimum.Color.R, G = minimum.Color.G, B = minimum.Color.B } :
                    new Infragistics.Portable.Graphics.Media.Color { A = 0, R = 255, G = 255, B = 255 };
                maxSolidBrush = new Brush { Color = maxColor, };
	        }
	        else if (maximum.IsGradient)
	        {
		        maxLinearBrush = (LinearGradientBrush)maximum;
	        }
	        else
	        {
		        maxSolidBrush = maximum;
	        }
        	
	        if (minSolidBrush != null && maxSolidBrush != null)
	        {
		        return SolidSolid(minSolidBrush, interpolation, maxSolidBrush, interpolationMode);
	        }
	        else if (minSolidBrush != null && maxLinearBrush != null)
	        {
		        return SolidLinear(minSolidBrush, interpolation, maxLinearBrush, interpolationMode);
	        }
	        else if (minLinearBrush != null && maxSolidBrush != null)
	        {
		        // Gradient-to-solid reuses SolidLinear by swapping the ends and weighting with 1 -
		        // interpolation: 0.25 of the way from gradient to solid is 0.75 of the way from
		        // solid to gradient.
		        return SolidLinear(maxSolidBrush, 1 - interpolation, minLinearBrush, interpolationMode);
	        }
	        else if (minLinearBrush != null && maxLinearBrush != null)
	        {
		        return LinearLinear(minLinearBrush, interpolation, maxLinearBrush, interpolationMode);
	        }
	
	        return result;
        }

        private static Brush SolidSolid(Brush min, double p, Brush max, InterpolationMode interpolationMode)
        {
	        return new Brush{Color = ColorUtil.GetInterpolation(min.Color, p, max.Color, interpolationMode)};
        }
        
        /// <summary>
        /// The result keeps max's stop count and offsets, and only the colours are blended with
        /// min's single colour. Direction is copied only when max uses a custom one.
        /// </summary>
        private static Brush SolidLinear(Brush min, double p, LinearGradientBrush max, InterpolationMode interpolationMode)
        {
	        LinearGradientBrush result = new LinearGradientBrush();

			result.GradientStops = GradientStops(min.Color, p, max.GradientStops, interpolationMode);

	        if (max.UseCustomDirection)
	        {
		        result.UseCustomDirection = true;
		        result.StartX = max.StartX;
		        result.StartY = max.StartY;
		        result.EndX = max.EndX;
		        result.EndY = max.EndY;
	        }
        	
	        return result;
        }
        
        private static Brush LinearLinear(LinearGradientBrush min, double p, LinearGradientBrush max, InterpolationMode interpolationMode)
        {
	        LinearGradientBrush result = new LinearGradientBrush();

	        result.GradientStops = GradientStops(min.GradientStops, p, max.GradientStops, interpolationMode);
        	
	        // If either end uses a custom direction, the start and end points are blended
	        // linearly; both formula shapes give the same weighting, e.g. p = 0.25 from StartX 0
	        // to 1 gives 0.25. An end without a custom direction contributes its own Start and End
	        // values as they stand.
	        if (min.UseCustomDirection || max.UseCustomDirection)
	        {
		        result.UseCustomDirection = true;
		        result.StartX = min.StartX + p * (max.StartX - min.StartX);
		        result.StartY = min.StartY + p * (max.StartY - min.StartY);
		        result.EndX = (1-p) * min.EndX + p * max.EndX;
		        result.EndY = (1-p) * min.EndY + p * max.EndY;
	        }

	        return result;
        }
        
        /// <summary>
        /// Produces one stop per gradient stop, each at the same offset, with its colour blended
        /// from the solid colour.
        /// </summary>
        private static GradientStop[] GradientStops(Infragistics.Portable.Graphics.Media.Color min, double p, GradientStop[] max, InterpolationMode interpolationMode)
        {
	        GradientStop[] result = new GradientStop[max.Length];
	        for (int i = 0; i < max.Length; i++)
	        {
		        result[i] = new GradientStop{Offset =max[i].Offset,  Color = ColorUtil.GetInterpolation(min, p, max[i].Color, interpolationMode)};
	        }
	
	        return result;
        }
        
        /// <summary>
        /// Blends stops by index, weighting each pair's offsets and colours by p. When lengths
        /// differ, the extra stops of the longer array pair with the last stop of the shorter one,
        /// so the shorter array must then hold at least one stop. Example with 2 min stops and 3
        /// max stops: the result has 3 stops, and the third blends min[1] with max[2].
        /// </summary>
        private static GradientStop[] GradientStops(GradientStop[] min, double p, GradientStop[] max, InterpolationMode interpolationMode)
        {
	        int pairCount = Math.Min(min.Length, max.Length);
	
	        GradientStop[] result = new GradientStop[Math.Max(min.Length, max.Length)];
	
	        int i = 0;
	        for (; i < pairCount; i++)
	        {
		        result[i] = new GradientStop{Offset = (1-p) * min[i].Offset + p * max[i].Offset,  Color = ColorUtil.GetInterpolation(min[i].Color, p, max[i].Color, interpolationMode)};
	        }
	
	        // At most one of this loop and the next runs, since i already equals the shorter
	        // length.
	        for (; i < min.Length; i++)
	        {
		        result[i] = new GradientStop{Offset = (1-p) * min[i].Offset + p * max[max.Length-1].Offset,  Color = ColorUtil.GetInterpolation(min[i].Color, p, max[max.Length-1].Color, interpolationMode)};
	        }
	
	        for (; i < max.Length; i++)
	        {
		        result[i] = new GradientStop{Offset = (1-p) * min[min.Length-1].Offset + p * max[i].Offset,  Color = ColorUtil.GetInterpolation(min[min.Length-1].Color, p, max[i].Color, interpolationMode)};
	        }
	
	        return result;
        }

        /// <summary>
        /// True when the solid colour's alpha is 0, or, for a LinearGradientBrush, when every
        /// stop's alpha is 0. The as-check routes gradients to the overload below even when the
        /// static type is Brush.
        /// </summary>
        public static bool IsFullyTransparent(this Brush brush)
        {
            LinearGradientBrush linear = brush as LinearGradientBrush;
            if (linear != null)
	        {
                return linear.IsFullyTransparent();
	        }

            if (brush.Color.A == 0)
	        {
		        return true;
	        }

            return false;
        }

        /// <summary>
        /// A gradient with no stops counts as fully transparent, since no stop makes the loop
        /// return false.
        /// </summary>
        public static bool IsFullyTransparent(this LinearGradientBrush brush)
        {
            foreach (var gs in brush.GradientStops)
	        {
                if (gs.IsFullyTransparent() ==
		           false)
	        {
		        return false;
	        }
	        }
	
	        return true;
        }

        /// <summary>
        /// Only alpha is checked; the colour channels do not matter.
        /// </summary>
        public static bool IsFullyTransparent(this GradientStop gradientStop)
        {
            if (gradientStop.Color.A == 0) 
	        {
		        return true;
	        }
	
	        return false;
        }
    }

}
