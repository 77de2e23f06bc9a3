/*
 * Turns doubles into locale-dependent strings using Java number formatters. The constructor builds
 * a general formatter that keeps up to ten fraction digits and a scientific-pattern formatter. A
 * value whose invariant .NET text contains an exponent goes to the scientific formatter, and every
 * other value goes to the general one. The overload with a decimal count creates its own formatter
 * on each call and disposes it afterwards.
 */
using Java.Text;
using JalvoFen.Interfaces;
using System;
using System.Globalization;

namespace JalvoFen.Droid.Services
{
    /// <summary>
    /// This class allows the take a double and convert it to a string in the appropriate format
    /// </summary>
    public class NumberFormatterService : INumberFormatterService
    {
        private NumberFormat numberFormat;
        private NumberFormat numberScientificFormat;

        public NumberFormatterService()
        {
            ConfigureFormatter();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public string FormatNumber(double numberToFormat)
        {
            // For example, 1e20 prints invariantly as "1E+20" and takes the scientific path, while
            // 0.5 prints as "0.5" and takes the general path.
            if (numberToFormat.ToString(CultureInfo.InvariantCulture).ToUpperInvariant().Contains("E"))
            {
                // We do this because the default numberFormat does not handle scientific notation properly
                return numberScientificFormat.Format(numberToFormat);
            }
            else
            {
                return numberFormat.Format(numberToFormat);
            }
        }

        public string FormatNumber(double numberToFormat, int numberOfDecimals)
        {
            using (var decimalsFormat = NumberFormat.Instance)
            {
                // Setting both limits to the same count pads and rounds to exactly that many
                // digits, so 2.5 with 2 gives "2.50" and 3.14159 gives "3.14".
                decimalsFormat.MinimumFractionDigits = numberOfDecimals;
                decimalsFormat.MaximumFractionDigits = numberOfDecimals;
                return decimalsFormat.Format(numberToFormat);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // Each field is checked and nulled on its own, so a repeated Dispose skips whatever is
            // already released.
            if (disposing && numberFormat != null)
            {
                numberFormat.Dispose();
                numberFormat = null;
            }

            if (disposing && numberScientificFormat != null)
            {
                numberScientificFormat.Dispose();
                numberScientificFormat = null;
            }
        }

        private void ConfigureFormatter()
        {
            numberFormat = NumberFormat.Instance;
            // The pattern keeps one integer digit, up to nine fraction digits and an exponent, so
            // 1.2345e24 prints as "1.2345E24".
            numberScientificFormat = new DecimalFormat("0.#########E0");
            // Caps the general path at ten fraction digits, so 1.0/3 prints ten threes after the
            // separator.
            numberFormat.MaximumFractionDigits = 10;
        }
    }
}
