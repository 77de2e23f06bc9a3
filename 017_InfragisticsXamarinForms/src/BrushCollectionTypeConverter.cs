using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Infragistics.Core.DataVisualization;
using Xamarin.Forms;

namespace Infragistics.XamarinForms
{
    /// <summary>
    /// Converts a string into a BrushCollection
    /// </summary>
    public class BrushCollectionTypeConverter : TypeConverter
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
            ColorTypeConverter converter = new ColorTypeConverter();
            // A null string gives a null collection rather than an empty one.
            if (value == null)
                return null;
            // Only single spaces separate colors; commas do not. Empty entries are kept, so two
            // spaces in a row pass an empty string to the color converter.
            string[] stringValues = value.Split(new[] { ' ' });
            BrushCollection collection = new BrushCollection();
            foreach (string stringValue in stringValues)
            {
                object colorConvertValue = converter.ConvertFromInvariantString(stringValue);
                // One entry that yields no color discards the whole collection and returns null,
                // never a partial list.
                if (colorConvertValue == null)
                    return null;
                Color color = (Color)colorConvertValue;

                // Brushes keep the order of the colors in the text.
                collection.Add(new SolidColorBrush(color));
            }

            return collection;
        }
    }
}
