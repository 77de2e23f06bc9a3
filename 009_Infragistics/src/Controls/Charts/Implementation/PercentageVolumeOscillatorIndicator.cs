/*
 * Percentage volume oscillator computed over the whole series by
 * PercentageVolumeOscillatorIndicatorStrategy. The short and long periods are dependency
 * properties with defaults of 10 and 30, and ShortPeriodOverride and LongPeriodOverride read them
 * for the base class. Implementing IShortPeriodLongPeriod marks the class as having that pair.
 */
using System;
using Infragistics.Core.Charts;
using Infragistics.Controls.Charts.Implementation.CalculationStrategies;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class PercentageVolumeOscillatorIndicator : StrategyBasedIndicator, IShortPeriodLongPeriod
	{
		protected override IndicatorCalculationStrategy CalculationStrategy
		{
			get { return new PercentageVolumeOscillatorIndicatorStrategy(); }
		}

		protected override Type StyleKeyType
		{
			get { return typeof(PercentageVolumeOscillatorIndicator); }
		}

		#region ShortPeriod property
		/// <summary>
		/// The default of 10 is kept equal to the WidgetDefaultNumber attribute on ShortPeriod
		/// below.
		/// </summary>
		public static readonly Infragistics.Portable.Components.DependencyProperty ShortPeriodProperty = StrategyBasedIndicator.CreateShortPeriodProperty(10, typeof(PercentageVolumeOscillatorIndicator));

		[Infragistics.Portable.Runtime.WidgetDefaultNumber(10)]
		public int ShortPeriod
		{
			get { return (int)GetValue(ShortPeriodProperty); }
			set { SetValue(ShortPeriodProperty, value); }
		}

		protected override int ShortPeriodOverride()
		{
			return this.ShortPeriod;
		}
		#endregion

		#region LongPeriod property
		/// <summary>
		/// The default of 30 is kept equal to the WidgetDefaultNumber attribute on LongPeriod
		/// below.
		/// </summary>
		public static readonly Infragistics.Portable.Components.DependencyProperty LongPeriodProperty = StrategyBasedIndicator.CreateLongPeriodProperty(30, typeof(PercentageVolumeOscillatorIndicator));

		[Infragistics.Portable.Runtime.WidgetDefaultNumber(30)]
		public int LongPeriod
		{
			get { return (int)GetValue(LongPeriodProperty); }
			set { SetValue(LongPeriodProperty, value); }
		}

		protected override int LongPeriodOverride()
		{
			return this.LongPeriod;
		}
		#endregion
	}
}
