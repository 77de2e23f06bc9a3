namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Enumerator with items defining possible time axis display types, i.e continuous or discrete.
    /// </summary>
    public enum TimeAxisDisplayType
    {
        /// <summary>
        ///   Axis will use linear math to add all data regardless of breaks in the data.
        /// </summary>
		Continuous,
		/// <summary>
		///   Axis will collapse data into a categories.
		/// </summary>
		Discrete
    }
}
