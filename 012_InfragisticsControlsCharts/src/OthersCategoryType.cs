namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Enumerator providing values how the others category threshold should be treated.
    /// </summary>
    public enum OthersCategoryType
    {
		/// <summary>
		///   The threshold represents a number.
		/// </summary>
        Number, 

		/// <summary>
		///   The threshold represents a percentage.
		/// </summary>
        Percent
    }
}
