using System;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.XamarinForms
{
    /// <summary>
    /// Converts a string into a string[]
    /// </summary>
    public class StringArrayTypeConverter : TypeConverter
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
            // Spaces and commas both separate words, so no word can contain either. "North, South
            // East" gives { "North", "South", "East" }.
            char[] splitChars = new char[] { ' ', ',' };
            List<string> strings = new List<string>();
            // Runs of separators leave no empty words; an empty or separator-only string gives an
            // empty array.
            foreach (var s in value.ToString().Split(splitChars, StringSplitOptions.RemoveEmptyEntries))
            {
                strings.Add(s.Trim());
            }
            return strings.ToArray();
        }
    }
}
