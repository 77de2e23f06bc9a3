using Xamarin.Forms;


namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Computes results based off of the triple exponential moving average principle.
	/// </summary>
	public partial class TRIXIndicator : StrategyBasedIndicator
	{
		/// <summary>
		/// Runs the renderer registration before this indicator is first used.
		/// </summary>
		static TRIXIndicator( )
		{DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Identifies the Period dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="TRIXIndicator.Period" /> property.</value>
		public static readonly BindableProperty PeriodProperty = BindableProperty.Create(
			"Period",
			typeof(int),
			typeof(TRIXIndicator),
			(int)15,
			BindingMode.OneWay,
			(o, v) =>
			{
				((TRIXIndicator)o).MarkHasValue("Period");
				
				// Period starts at 15; the callback records that the value was set explicitly and
				// rejects nothing, so zero or negative periods pass through.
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
