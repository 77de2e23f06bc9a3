using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace Infragistics.XamarinForms
{
    /// <summary>
    /// Converts a string into a Rect. Format of input string is "left, top, width, height".
    /// </summary>
    public class RectTypeConverter : TypeConverter
    {
        /// <summary>
        /// Determines whether this converter can convert an object of the specified type
        /// to the type of this converter.
        /// </summary>
        /// <param name="sourceType">The type you want to convert from.</param>
        public override bool CanConvertFrom(Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;

            return false;
        }

        /// <summary>
        /// Converts the given value to the type of this converter.
        /// </summary>
        /// <param name="value">The System.Object to convert.</param>
        /// <returns>The System.Object that represents the converted value.</returns>
        public override object ConvertFromInvariantString(string value)
        {
            // Spaces and commas both separate values, so "10,20,100,50", "10 20 100 50" and "10,
            // 20, 100, 50" all give the same four parts.
            char[] splitChars = new char[] { ' ', ',' };
            List<string> strings = new List<string>();
            foreach (var s in value.ToString().Split(splitChars, StringSplitOptions.RemoveEmptyEntries))
            {
                strings.Add(s.Trim());
            }

            // Any other count of parts gives Rect.Empty instead of throwing. Parts are left, top,
            // width and height, in that order.
            if (strings.Count != 4)
                return Rect.Empty;

            List<double> values = new List<double>();
            foreach (string s in strings)
            {
                double value2 = 0;
                // Invariant culture, so "." is always the decimal mark whatever the device locale.
                if (double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value2))
                {
                    values.Add(value2);
                }
            }

            // A part that fails to parse is dropped, so one bad number also leads to Rect.Empty.
            // "10, 20, 100, 50" gives x 10, y 20, width 100, height 50.
            if (values.Count != 4)
                return Rect.Empty;

            return new Rect(values[0], values[1], values[2], values[3]);
        }
    }
}
