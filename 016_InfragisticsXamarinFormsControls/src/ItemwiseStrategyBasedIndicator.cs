using Infragistics.XamarinForms.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a technical indicator that is based on a strategy mechanism and has one yielded value per price point.
	/// </summary>
	public abstract class ItemwiseStrategyBasedIndicator : 
		global::Infragistics.XamarinForms.Controls.Charts.StrategyBasedIndicator
	{
		/// <summary>Initializes a new instance of the <see cref="ItemwiseStrategyBasedIndicator" /> class.</summary>
		public ItemwiseStrategyBasedIndicator()
		{
		}

		static ItemwiseStrategyBasedIndicator ()
		{
			// Registration runs once before this abstract base is first used.
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}
	}

}
