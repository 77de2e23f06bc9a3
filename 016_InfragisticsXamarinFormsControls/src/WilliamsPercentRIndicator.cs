using Xamarin.Forms;


namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Computes results based off the Williams %R principle.
	/// </summary>
	/// <remarks>For more info see: http://www.onlinetradingconcepts.com/TechnicalAnalysis/WilliamsPctR.html</remarks>
	public partial class WilliamsPercentRIndicator : StrategyBasedIndicator
	{
		/// <summary>
		/// Runs the renderer registration before this indicator is first used.
		/// </summary>
		static WilliamsPercentRIndicator( )
		{DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Identifies the Period dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="WilliamsPercentRIndicator.Period" /> property.</value>
		public static readonly BindableProperty PeriodProperty = BindableProperty.Create(
			"Period",
			typeof(int),
			typeof(WilliamsPercentRIndicator),
			(int)14,
			BindingMode.OneWay,
			(o, v) =>
			{
				((WilliamsPercentRIndicator)o).MarkHasValue("Period");
				
				// Period starts at 14, unlike TRIXIndicator's 15; the callback records the
				// explicit value and accepts zero or negative periods.
				return true;
			});


		/// <summary>
		/// Gets or sets the number of trading periods that include the result.
		/// </summary>
		public int Period
		{
				get
				{
					return (int)GetValue(PeriodProperty);
				}
				set
				{
					SetValue(PeriodProperty, (int)value);
				}
		}
	}
}
