namespace Infragistics.Controls.Charts.Implementation
{
	using Infragistics.Portable.Runtime;
	using Infragistics.Portable.Utility;



	/// <summary>
    /// Handles events that are raised after an axis range has changed.
	/// </summary>
	/// <includesameasumbrella>true</includesameasumbrella>
	[XamWidget]
    [HybridJavaWidget]
    [WFWidget]
    [TSWidget]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal delegate void AxisRangeChangedEventHandler(object sender, AxisRangeChangedEventArgs e);
}
