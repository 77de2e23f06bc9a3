/*
 * Drawn as an area, the money flow index is computed over the whole series by
 * MoneyFlowIndexIndicatorStrategy. Its single period is a dependency property defaulting to 14,
 * which PeriodOverride reads for the base class and SetPeriodOverride writes back.
 */
using System;
using Infragistics.Core.Charts;
using Infragistics.Controls.Charts.Implementation.CalculationStrategies;


namespace Infragistics.Controls.Charts.Implementation
{
	internal class MoneyFlowIndexIndicator : StrategyBasedIndicator
	{
		#region Constructor

		public MoneyFlowIndexIndicator()
		{
			this.DisplayType = IndicatorDisplayType.Area;
		}

		#endregion

		#region Overrides

		protected override IndicatorCalculationStrategy CalculationStrategy
		{
			get { return new MoneyFlowIndexIndicatorStrategy(); }
		}

		
		protected override Type StyleKeyType
		{
			get { return typeof(MoneyFlowIndexIndicator); }
		}
		#endregion

		#region Period property
		/// <summary>
		/// The default of 14 matches the WidgetDefaultNumber attribute on Period below.
		/// </summary>
		public static readonly Infragistics.Portable.Components.DependencyProperty PeriodProperty = StrategyBasedIndicator.CreatePeriodProperty(14, typeof(MoneyFlowIndexIndicator));

		[Infragistics.Portable.Runtime.WidgetDefaultNumber(14)]
		public int Period
		{
			get { return (int)GetValue(PeriodProperty); }
			set { SetValue(PeriodProperty, value); }
		}

		protected override int PeriodOverride()
		{
			return Period;
		}

		/// <summary>
		/// Lets the base class change the period through the dependency property, so the change
		/// goes through SetValue.
		/// </summary>
		protected internal override void SetPeriodOverride(int period)
		{
			this.Period = period;
		}
		#endregion
	}
}
