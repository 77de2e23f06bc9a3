using System;
using System.Linq;
using Infragistics.Core.DataVisualization;
using Xamarin.Forms;

namespace Infragistics.XamarinForms
{
    /// <summary>
    /// Converts a string into a Infragistics.Brush
    /// </summary>
    public class BrushTypeConverter : TypeConverter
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
            // Parsing is left to the Xamarin.Forms color converter, so any text it accepts for a
            // Color is accepted here.
            object colorConvertValue = new ColorTypeConverter().ConvertFromInvariantString(value);
            // When no color is produced, null is returned and no brush is created.
            if (colorConvertValue == null)
                return null;

            return new SolidColorBrush((Color)colorConvertValue);
        }
    }
}
