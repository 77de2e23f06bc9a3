/*
 * Drawn as an area, MACD is computed over the whole series by
 * MovingAverageConvergenceDivergenceIndicatorStrategy. Short and long periods default to 10 and 30
 * and reach the base class through their override methods. The signal line uses the base's
 * trend-line settings. The constructor sets a 9-period exponential moving average with a gray
 * brush, and TrendPeriodOverride hands SignalPeriod to the base.
 */
using System;
using Infragistics.Core.Charts;
using Infragistics.Controls.Charts.Implementation.CalculationStrategies;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class MovingAverageConvergenceDivergenceIndicator : StrategyBasedIndicator, IShortPeriodLongPeriod
	{

		/// <summary>
		/// Name under which SignalPeriodProperty is registered, passed to
		/// CreatePeriodPropertyHelper below.
		/// </summary>
		internal const string SignalPeriodPropertyName = "SignalPeriod";

		#region Constructors
		public MovingAverageConvergenceDivergenceIndicator()
		{
			// Fill is given as a hex color string.
			this.TrendLineBrush = new Infragistics.Portable.Graphics.Media.Brush() { Fill = "#565656" };
			this.TrendLineType = TrendLineType.ExponentialMovingAverage;
			// Same value as the SignalPeriod default of 9.
			this.TrendLinePeriod = 9;
			this.DisplayType = IndicatorDisplayType.Area;
		}
		#endregion


		#region Overrides

		protected override IndicatorCalculationStrategy CalculationStrategy
		{
			get { return new MovingAverageConvergenceDivergenceIndicatorStrategy(); }
		}

		protected override Type StyleKeyType
		{
			get { return typeof(MovingAverageConvergenceDivergenceIndicator); }
		}
		#endregion

		#region ShortPeriod property
		/// <summary>
		/// Default 10 matches the attribute on ShortPeriod.
		/// </summary>
		public static readonly Infragistics.Portable.Components.DependencyProperty ShortPeriodProperty = StrategyBasedIndicator.CreateShortPeriodProperty(10, typeof(MovingAverageConvergenceDivergenceIndicator));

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
		/// Default 30 matches the attribute on LongPeriod.
		/// </summary>
		public static readonly Infragistics.Portable.Components.DependencyProperty LongPeriodProperty = StrategyBasedIndicator.CreateLongPeriodProperty(30, typeof(MovingAverageConvergenceDivergenceIndicator));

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

		#region SignalPeriod property

		/// <summary>
		/// Registered through the general helper with an explicit name; its default of 9 matches
		/// the attribute below and TrendLinePeriod in the constructor.
		/// </summary>
		public static readonly Infragistics.Portable.Components.DependencyProperty SignalPeriodProperty = StrategyBasedIndicator.CreatePeriodPropertyHelper(9, typeof(MovingAverageConvergenceDivergenceIndicator), MovingAverageConvergenceDivergenceIndicator.SignalPeriodPropertyName);

		[Infragistics.Portable.Runtime.WidgetDefaultNumber(9)]
		[Infragistics.Portable.Runtime.DontObfuscate]
		public int SignalPeriod
		{
			get { return (int)GetValue(SignalPeriodProperty); }
			set { SetValue(SignalPeriodProperty, value); }
		}

		/// <summary>
		/// Whenever the base asks for the trend period, it gets SignalPeriod.
		/// </summary>
		protected override int TrendPeriodOverride()
		{
			return this.SignalPeriod;
		}
		#endregion

	}
}
