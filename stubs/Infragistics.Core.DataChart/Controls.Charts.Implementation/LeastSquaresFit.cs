// Stand-in: LeastSquaresFit of the chart engine: the least-squares fit of each trend line type to the points (coefficients from the lowest power up), and its value at x.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class LeastSquaresFit
    {
        /// <summary>The polynomial of that order with the least squared distance to the finite points (normal equations); null when the points do not fix one.</summary>
        private static double[] PolynomialFit(int count, Func<int, double> getX, Func<int, double> getY, int order)
        {
            int n = order + 1, used = 0;
            var a = new double[n, n + 1];
            for (int i = 0; i < count; i++)
            {
                double x = getX(i), y = getY(i);
                if (!double.IsFinite(x) || !double.IsFinite(y)) continue;
                used++;
                for (int r = 0; r < n; r++)
                {
                    for (int c = 0; c < n; c++) a[r, c] += Math.Pow(x, r + c);
                    a[r, n] += Math.Pow(x, r) * y;
                }
            }
            if (used < n) return null;
            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < n; r++) if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col])) pivot = r;
                if (a[pivot, col] == 0) return null;
                for (int c = 0; c <= n; c++) (a[col, c], a[pivot, c]) = (a[pivot, c], a[col, c]);
                for (int r = 0; r < n; r++)
                {
                    if (r == col) continue;
                    double f = a[r, col] / a[col, col];
                    for (int c = col; c <= n; c++) a[r, c] -= f * a[col, c];
                }
            }
            var coefficients = new double[n];
            for (int r = 0; r < n; r++) coefficients[r] = a[r, n] / a[r, r];
            return coefficients;
        }

        private static double Polynomial(double[] c, double x)
        {
            double y = 0;
            for (int i = c.Length - 1; i >= 0; i--) y = y * x + c[i];
            return y;
        }

        public static double[] LinearFit(int count, Func<int, double> getUnscaledX, Func<int, double> getUnscaledY) { return PolynomialFit(count, getUnscaledX, getUnscaledY, 1); }
        public static double LinearEvaluate(double[] trendCoefficients, double xScaled) { return Polynomial(trendCoefficients, xScaled); }
        public static double[] QuadraticFit(int count, Func<int, double> getUnscaledX, Func<int, double> getUnscaledY) { return PolynomialFit(count, getUnscaledX, getUnscaledY, 2); }
        public static double QuadraticEvaluate(double[] trendCoefficients, double xScaled) { return Polynomial(trendCoefficients, xScaled); }
        public static double[] CubicFit(int count, Func<int, double> getUnscaledX, Func<int, double> getUnscaledY) { return PolynomialFit(count, getUnscaledX, getUnscaledY, 3); }
        public static double CubicEvaluate(double[] trendCoefficients, double xScaled) { return Polynomial(trendCoefficients, xScaled); }
        public static double[] QuarticFit(int count, Func<int, double> getUnscaledX, Func<int, double> getUnscaledY) { return PolynomialFit(count, getUnscaledX, getUnscaledY, 4); }
        public static double QuarticEvaluate(double[] trendCoefficients, double xScaled) { return Polynomial(trendCoefficients, xScaled); }
        public static double[] QuinticFit(int count, Func<int, double> getUnscaledX, Func<int, double> getUnscaledY) { return PolynomialFit(count, getUnscaledX, getUnscaledY, 5); }
        public static double QuinticEvaluate(double[] trendCoefficients, double xScaled) { return Polynomial(trendCoefficients, xScaled); }

        /// <summary>y = a·e^(b·x): a line through (x, ln y); the coefficients are a, b.</summary>
        public static double[] ExponentialFit(int count, Func<int, double> getUnscaledX, Func<int, double> getUnscaledY)
        {
            var c = PolynomialFit(count, getUnscaledX, i => Math.Log(getUnscaledY(i)), 1);
            return c == null ? null : new[] { Math.Exp(c[0]), c[1] };
        }
        public static double ExponentialEvaluate(double[] trendCoefficients, double xScaled) { return trendCoefficients[0] * Math.Exp(trendCoefficients[1] * xScaled); }

        /// <summary>y = a + b·ln x: a line through (ln x, y).</summary>
        public static double[] LogarithmicFit(int count, Func<int, double> getUnscaledX, Func<int, double> getUnscaledY) { return PolynomialFit(count, i => Math.Log(getUnscaledX(i)), getUnscaledY, 1); }
        public static double LogarithmicEvaluate(double[] trendCoefficients, double xScaled) { return trendCoefficients[0] + trendCoefficients[1] * Math.Log(xScaled); }

        /// <summary>y = a·x^b: a line through (ln x, ln y); the coefficients are a, b.</summary>
        public static double[] PowerLawFit(int count, Func<int, double> getUnscaledX, Func<int, double> getUnscaledY)
        {
            var c = PolynomialFit(count, i => Math.Log(getUnscaledX(i)), i => Math.Log(getUnscaledY(i)), 1);
            return c == null ? null : new[] { Math.Exp(c[0]), c[1] };
        }
        public static double PowerLawEvaluate(double[] trendCoefficients, double xScaled) { return trendCoefficients[0] * Math.Pow(xScaled, trendCoefficients[1]); }
    }
}
