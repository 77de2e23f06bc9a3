/*
 * Runs the chart renderer registration from the static constructor before this indicator type is
 * first used.
 */
using Xamarin.Forms;


namespace Infragistics.XamarinForms.Controls.Charts
{
	public partial class WeightedCloseIndicator : ItemwiseStrategyBasedIndicator
	{
		static WeightedCloseIndicator( )
		{DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
