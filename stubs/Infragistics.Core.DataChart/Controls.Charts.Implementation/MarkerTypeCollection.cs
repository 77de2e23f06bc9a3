// Stand-in: the chart engine's list of marker types (a chart's markers, taken in turn by its series).
using System;
using System.Collections.ObjectModel;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class MarkerTypeCollection : ObservableCollection<MarkerType>
    {
    }
}
