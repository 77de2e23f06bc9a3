/*
 * Handler signature taking the sender and DataSeriesAdapterRunEventArgs.
 */
namespace Infragistics.XamarinForms.Controls
{
	public delegate void DataSeriesAdapterRunEventHandler(object sender, DataSeriesAdapterRunEventArgs args);
}
