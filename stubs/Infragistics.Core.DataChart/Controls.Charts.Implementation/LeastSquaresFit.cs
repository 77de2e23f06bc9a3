// Stand-in: LeastSquaresFit of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class LeastSquaresFit
    {
        public static double CubicEvaluate(double[] trendCoefficients, double xScaled) { return default; }
        public static double[] CubicFit(int count, System.Func<int, double> getUnscaledX, System.Func<int, double> getUnscaledY) { return default; }
        public static double ExponentialEvaluate(double[] trendCoefficients, double xScaled) { return default; }
        public static double[] ExponentialFit(int count, System.Func<int, double> getUnscaledX, System.Func<int, double> getUnscaledY) { return default; }
        public static double LinearEvaluate(double[] trendCoefficients, double xScaled) { return default; }
        public static double[] LinearFit(int count, System.Func<int, double> getUnscaledX, System.Func<int, double> getUnscaledY) { return default; }
        public static double LogarithmicEvaluate(double[] trendCoefficients, double xScaled) { return default; }
        public static double[] LogarithmicFit(int count, System.Func<int, double> getUnscaledX, System.Func<int, double> getUnscaledY) { return default; }
        public static double PowerLawEvaluate(double[] trendCoefficients, double xScaled) { return default; }
        public static double[] PowerLawFit(int count, System.Func<int, double> getUnscaledX, System.Func<int, double> getUnscaledY) { return default; }
        public static double QuadraticEvaluate(double[] trendCoefficients, double xScaled) { return default; }
        public static double[] QuadraticFit(int count, System.Func<int, double> getUnscaledX, System.Func<int, double> getUnscaledY) { return default; }
        public static double QuarticEvaluate(double[] trendCoefficients, double xScaled) { return default; }
        public static double[] QuarticFit(int count, System.Func<int, double> getUnscaledX, System.Func<int, double> getUnscaledY) { return default; }
        public static double QuinticEvaluate(double[] trendCoefficients, double xScaled) { return default; }
        public static double[] QuinticFit(int count, System.Func<int, double> getUnscaledX, System.Func<int, double> getUnscaledY) { return default; }
    }
}
