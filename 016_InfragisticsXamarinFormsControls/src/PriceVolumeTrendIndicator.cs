using Xamarin.Forms;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a PriceVolumeTrend indicator.
	/// </summary>
    /// <example><code language="xaml" source="..\examples\dataChart\ig_dataChart-analytics\ig_dataChart-analytics\PriceVolumeTrendIndicator_XF.xaml" /></example>
    public class PriceVolumeTrendIndicator : StrategyBasedIndicator
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PriceVolumeTrendIndicator()
        {
        }

		static PriceVolumeTrendIndicator()
		{
			// Runs once, before the first PriceVolumeTrendIndicator is constructed or a static
			// member is used.
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
