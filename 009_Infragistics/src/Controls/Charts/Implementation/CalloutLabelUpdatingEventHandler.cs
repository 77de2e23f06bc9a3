namespace Infragistics.Controls.Charts.Implementation
{
	using Infragistics.Portable.Runtime;

	
	/// <summary>
    /// Handles events that are raised after a <see cref="XyCalloutLayer"/> has created a <see cref="ValueLayerLabel"/> and is about to show it.
	/// </summary>
	[XamWidget]
	[WFWidget]
	internal delegate void CalloutLabelUpdatingEventHandler(object sender, CalloutLabelUpdatingEventArgs args);
}
