using Infragistics.Portable.Components.UI;

namespace Infragistics.Portable.Components.Data
{
	/// <summary>
	/// A delegate handler to render pass mode for an 'Xam' CellControl.
	/// </summary>
	/// <param name="info">The DataTemplatePassInfo instance containing the event information.</param>
	public delegate void DataTemplatePassHandler(DataTemplatePassInfo info);
}
