namespace Infragistics.Portable.Charts.VisualData
{
    internal static class VisualDataSerializer
    {
        #region Methods
        /// <summary>
        /// Writes a Rect in the same JSON-like shape used for RectData elsewhere.
        /// </summary>
        public static string Serialize(this Rect rect)
        {
            string retVal = "{ left: " + rect.Left + ", " + 
                "top: " + rect.Top + ", " + 
                "width: " + rect.Width + ", " +
                "height: " + rect.Height + " }";

            return retVal;
        }
        #endregion // Methods
    }
}
