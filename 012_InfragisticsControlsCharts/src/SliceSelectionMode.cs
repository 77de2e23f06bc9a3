namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Specifies how PieFragmentSeries allow users to interact with their slices.
	/// </summary>
	public enum SliceSelectionMode
	{
		/// <summary>
		/// No automatic slice-selection interactivity will be automatically performed.
		/// </summary>
		Manual,

		/// <summary>
		/// Slice clicking/pointer hover will select just a single slice, unselecting any previously selected slices.
		/// </summary>
		Single,

		/// <summary>
		/// Slice clicking/pointer hover will select/unselect individual slices, allowing users to select multiple slices at once.
		/// While this mode is set, the ctrl key and SHIFT-click combinations are not used.
		/// </summary>
		Multiple
	}
}
