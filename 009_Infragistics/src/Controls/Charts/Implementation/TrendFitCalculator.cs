/*
 * Fits a least-squares curve to indexed data and samples it across the viewport width as points.
 * Coefficients are fitted from the unscaled X and Y accessors only when the caller passes none, so
 * coefficients returned by an earlier call can be passed back to skip fitting. Each sample is
 * evaluated within the xmin..xmax range, converted by the two scaling callbacks, shifted by the
 * resolution offset and appended to the caller's list.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable;
using Infragistics.Portable.Controls.Charts.Util;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class TrendFitCalculator
    {
        public static double[] CalculateFit(List<Point> trend, TrendLineType trendLineType, TrendResolutionParams trendResolutionParams, double[] trendCoefficients, int count, Func<int, double> GetUnscaledX, Func<int, double> GetUnscaledY, Func<double, double> GetScaledXValue, Func<double, double> GetScaledYValue, double xmin, double xmax)
        {
            if (trendCoefficients == null)
            {
                switch (trendLineType)
                {
                    case TrendLineType.Linear:
                        trendCoefficients = LeastSquaresFit.LinearFit(count, GetUnscaledX, GetUnscaledY);
                        break;

                    case TrendLineType.Quadratic:
                        trendCoefficients = LeastSquaresFit.QuadraticFit(count, GetUnscaledX, GetUnscaledY);
                        break;

                    case TrendLineType.Cubic:
                        trendCoefficients = LeastSquaresFit.CubicFit(count, GetUnscaledX, GetUnscaledY);
                        break;

                    case TrendLineType.Quartic:
                        trendCoefficients = LeastSquaresFit.QuarticFit(count, GetUnscaledX, GetUnscaledY);
                        break;

                    case TrendLineType.Quintic:
                        trendCoefficients = LeastSquaresFit.QuinticFit(count, GetUnscaledX, GetUnscaledY);
                        break;

                    case TrendLineType.Exponential:
                        trendCoefficients = LeastSquaresFit.ExponentialFit(count, GetUnscaledX, GetUnscaledY);
                        break;

                    case TrendLineType.Logarithmic:
                        trendCoefficients = LeastSquaresFit.LogarithmicFit(count, GetUnscaledX, GetUnscaledY);
                        break;

                    case TrendLineType.PowerLaw:
                        trendCoefficients = LeastSquaresFit.PowerLawFit(count, GetUnscaledX, GetUnscaledY);
                        break;

                    // An unsupported type, such as a moving average or None, throws before any
                    // point is added.
                    default:
                        throw new NotImplementedException();
                }
            }

            // A fit that yields no coefficients returns null and leaves the trend list unchanged.
            if (trendCoefficients == null)
                return null;

            // Only every second pixel column is sampled; a width of 5 gives p = 0, 2 and 4.
            for (int p = 0; p < trendResolutionParams.Viewport.Width; p += 2)
            {
                // Dividing by Width - 1 maps each pixel to a fraction from 0 to 1, so with a width
                // of 5 the samples fall at 0, 0.5 and 1, which is at xmin, the midpoint and xmax.
                double pos = p / (trendResolutionParams.Viewport.Width - 1);

                double xScaled = xmin + pos * (xmax - xmin);
                // y starts as NaN; each listed type overwrites it, and any other type throws.
                double y = double.NaN;

                switch (trendLineType)
                {
                    case TrendLineType.Linear:
                        y = LeastSquaresFit.LinearEvaluate(trendCoefficients, xScaled);
                        break;

                    case TrendLineType.Quadratic:
                        y = LeastSquaresFit.QuadraticEvaluate(trendCoefficients, xScaled);
                        break;

                    case TrendLineType.Cubic:
                        y = LeastSquaresFit.CubicEvaluate(trendCoefficients, xScaled);
                        break;

                    case TrendLineType.Quartic:
                        y = LeastSquaresFit.QuarticEvaluate(trendCoefficients, xScaled);
                        break;

                    case TrendLineType.Quintic:
                        y = LeastSquaresFit.QuinticEvaluate(trendCoefficients, xScaled);
                        break;

                    case TrendLineType.Exponential:
                        y = LeastSquaresFit.ExponentialEvaluate(trendCoefficients, xScaled);
                        break;

                    case TrendLineType.Logarithmic:
                        y = LeastSquaresFit.LogarithmicEvaluate(trendCoefficients, xScaled);
                        break;

                    case TrendLineType.PowerLaw:
                        y = LeastSquaresFit.PowerLawEvaluate(trendCoefficients, xScaled);
                        break;

                    default:
                        throw new NotImplementedException();
                }

                // Scaling happens after evaluation, so xmin, xmax and the coefficients must use
                // the same coordinate system.
                xScaled = GetScaledXValue(xScaled);
                y = GetScaledYValue(y);

                // Samples whose scaled Y is NaN or infinite are dropped, so the list can end up
                // with fewer points than were sampled.
                if (double.IsNaN(y) == false && double.IsInfinity(y) == false)
                {
                    trend.Add(new Point(xScaled + trendResolutionParams.Offset, y));
                }
            }

            return trendCoefficients;
        }
    }
}
