using Infragistics.Portable.Styles;

namespace Infragistics.Controls
{
	#region DoubleValueChangedEventHandler

	/// <summary>
	/// A delegate that is capable of handling a property change with a double value.
	/// </summary>
	/// <param name="sender">The event source.</param>
	/// <param name="e">The event arguments.</param>
	public delegate void DoubleValueChangedEventHandler(object sender, DoubleValueChangedEventArgs e);

	#endregion
}
