/*
 * Adds a Serialize extension for Rect that writes left, top, width and height as a brace-delimited
 * text object using the invariant culture, so decimals always use a period, e.g. { left: 1.5, top:
 * 0, width: 10, height: 4 }.
 */
using System.Globalization;
namespace Infragistics.Portable.Charts.VisualData
{
    internal static class VisualDataSerializer
    {
        #region Methods
        public static string Serialize(this Rect rect)
        {
            string retVal = "{ left: " + rect.Left.ToString(CultureInfo.InvariantCulture) + ", " + 
                "top: " + rect.Top.ToString(CultureInfo.InvariantCulture) + ", " + 
                "width: " + rect.Width.ToString(CultureInfo.InvariantCulture) + ", " +
                "height: " + rect.Height.ToString(CultureInfo.InvariantCulture) + " }";

            return retVal;
        }
        #endregion // Methods
    }
}
