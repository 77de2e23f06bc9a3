using Xamarin.Forms;


namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Computes result values based off of the typical price principle.
	/// </summary>
	public partial class TypicalPriceIndicator : StrategyBasedIndicator
	{
		/// <summary>
		/// Runs the renderer registration before this indicator is first used.
		/// </summary>
		static TypicalPriceIndicator( )
		{DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
