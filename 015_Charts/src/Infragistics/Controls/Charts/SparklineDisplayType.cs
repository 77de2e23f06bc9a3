namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Specifies the type of chart displayed.
	/// </summary>
	public enum SparklineDisplayType
	{
		/// <summary>
		/// The sparkline displays as a line.
		/// </summary>
		Line,

		/// <summary>
		/// The sparkline displays as an area.
		/// </summary>
		Area,

		/// <summary>
		/// The sparkline displays as columns.
		/// </summary>
		Column,

		/// <summary>
		/// The sparkline displays columns of uniform size in either up or down positions.
		/// </summary>
		WinLoss,
	}

}
