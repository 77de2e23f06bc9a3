using System.Collections.ObjectModel;
using Infragistics.Portable.ObjectModel;
using Infragistics.Portable.Utilities;
using Infragistics.Core.Controls.Charts.DataAdapters;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.DataAdapters.Implementation
{
    /// <summary>
    /// Implementation of an observable collection of IDataSeriesAdapterRule for the DataSeriesAdapter.
    /// </summary>
    internal class DataSeriesAdapterRuleCollection : ObservableCollection<IDataSeriesAdapterRule>
    {
    }
}
