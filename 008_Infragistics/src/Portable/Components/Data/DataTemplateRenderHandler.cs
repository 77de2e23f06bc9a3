using Infragistics.Portable.Components.UI;
using System.Xml.Serialization;
using Infragistics.Portable.Runtime;


namespace Infragistics.Portable.Components.Data
{
	/// <summary>
	/// A delegate handler to render content for an 'Xam' CellControl.
	/// </summary>
	/// <param name="info">Rendered cell object for the event.</param>
	public delegate void DataTemplateRenderHandler(DataTemplateRenderInfo info);
}
