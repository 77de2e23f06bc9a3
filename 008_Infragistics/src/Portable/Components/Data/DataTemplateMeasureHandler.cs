namespace Infragistics.Portable.Components.Data
{
	/// <summary>
	/// A delegate handler to measure content for an 'Xam' CellControl.
	/// </summary>
	/// <param name="info">The DataTemplateMeasureInfo instance containing the event information.</param>
	public delegate void DataTemplateMeasureHandler(DataTemplateMeasureInfo info);
}
