namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Specifies having a ToolTip for a specific item or category.
	/// </summary>
	public enum ToolTipType
	{
		/// <summary>
		/// Specifies having a default ToolTip.
		/// </summary>
		Default, // default is an int value of 0

		/// <summary>
		/// Specifies having a ToolTip for a specific item within a series.
		/// </summary>
		Item, 

		/// <summary>
		/// Specifies having a ToolTip for a specific category within a series.
		/// </summary>
		Category,

		/// <summary>
		/// Specifies not having a ToolTip.
		/// </summary>
		None
	}
}
