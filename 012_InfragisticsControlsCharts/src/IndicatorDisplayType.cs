namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Enumerator holding list of available display types for <see cref="Infragistics.Controls.Charts.VolumeIndicator"/>.
	/// </summary>
	public enum IndicatorDisplayType
	{
		/// <summary>
		/// Displays volume using line series
		/// </summary>
		Line,
        /// <summary>
		/// Displays volume using area series
		/// </summary>
		Area,
        /// <summary>
		/// Displays volume using column series
		/// </summary>
		Column
	}
}
