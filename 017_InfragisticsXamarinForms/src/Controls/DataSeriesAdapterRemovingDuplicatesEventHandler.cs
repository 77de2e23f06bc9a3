/*
 * Handler signature taking the sender and DataSeriesAdapterRemovingDuplicatesEventArgs.
 */
namespace Infragistics.XamarinForms.Controls
{
	public delegate void DataSeriesAdapterRemovingDuplicatesEventHandler(object sender, DataSeriesAdapterRemovingDuplicatesEventArgs args);
}
