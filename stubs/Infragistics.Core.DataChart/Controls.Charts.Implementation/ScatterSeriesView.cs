// Stand-in: the view of a scatter series.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class ScatterSeriesView : SeriesView
    {
        internal ScatterSeriesView(ScatterSeries model) : base(model) { }
    }
}
