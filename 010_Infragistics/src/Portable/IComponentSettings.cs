namespace Infragistics.Portable
{
    //	Summary:	Interface for a data chart component settings object
	/// <summary>
	/// Interface for Component Settings
	/// </summary>
    internal interface IComponentSettings
    {
		/// <summary>
		/// Determines whether [is watermark supported].
		/// </summary>
		/// <returns>
		///   <c>true</c> if [is watermark supported]; otherwise, <c>false</c>.
		/// </returns>
        bool IsWatermarkSupported();

		/// <summary>
		/// Gets the watermark text.
		/// </summary>
		/// <returns></returns>
        string GetWatermarkText();

		/// <summary>
		/// Gets the watermark font family.
		/// </summary>
		/// <returns></returns>
        string GetWatermarkFontFamily();

		/// <summary>
		/// Gets the size of the watermark font.
		/// </summary>
		/// <returns></returns>
        double GetWatermarkFontSize();
    }
}
