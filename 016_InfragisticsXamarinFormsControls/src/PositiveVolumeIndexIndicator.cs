using Xamarin.Forms;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a PositiveVolumeIndex indicator.
	/// </summary>
    /// <example><code language="xaml" source="..\examples\dataChart\ig_dataChart-analytics\ig_dataChart-analytics\PositiveVolumeIndexIndicator_XF.xaml" /></example>
    public class PositiveVolumeIndexIndicator : StrategyBasedIndicator
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PositiveVolumeIndexIndicator()
        {
        }

		static PositiveVolumeIndexIndicator()
		{
			// Runs once, before the first PositiveVolumeIndexIndicator is constructed or a static
			// member is used.
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
