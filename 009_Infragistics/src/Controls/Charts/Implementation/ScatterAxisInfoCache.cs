/*
 * Holds a scatter series' numeric X and Y axes, whether each axis is inverted, and the fast items
 * source, as settable properties.
 */
using Infragistics.Core.FastData;
using IGC = Infragistics.Controls.Charts.Implementation;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class ScatterAxisInfoCache
	{
        public IGC.NumericXAxis XAxis { get; set; }
        public IGC.NumericYAxis YAxis { get; set; }
        public bool XAxisIsInverted { get; set; }
        public bool YAxisIsInverted { get; set; }
        public IFastItemsSource FastItemsSource { get; set; }
	}
}
