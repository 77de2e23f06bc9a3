/*
 * Declares two handler delegates for data series adapter events, one for removing duplicates and
 * one for a run.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.DataAdapters.Implementation
{
	[Widget]
	internal delegate void DataSeriesAdapterRemovingDuplicatesEventHandler(object sender, DataSeriesAdapterRemovingDuplicatesEventArgs args);

	[Widget]
	internal delegate void DataSeriesAdapterRunEventHandler(object sender, DataSeriesAdapterRunEventArgs args);
}
