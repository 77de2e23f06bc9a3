/*
 * Declares a volume oscillator indicator with a short and a long period, and hands its calculation
 * to a strategy object. Both periods are dependency properties. ShortPeriodOverride and
 * LongPeriodOverride pass their current values to StrategyBasedIndicator.
 */
using System.Diagnostics.CodeAnalysis;
using Infragistics.Controls.Charts.Common.Expressions;
using Infragistics.Controls.Charts.Expressions.ExpressionUtilities;
using Infragistics.Controls.Charts.Implementation.CalculationStrategies;
using System;
using Infragistics.Portable.Components;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class AbsoluteVolumeOscillatorIndicator : StrategyBasedIndicator, IShortPeriodLongPeriod
    {
        /// <summary>
        /// The getter builds a new strategy on every read, so no strategy state carries over from
        /// one read to the next.
        /// </summary>
        protected override IndicatorCalculationStrategy CalculationStrategy
        {
            get { return new Implementation.CalculationStrategies.AbsoluteVolumeOscillatorIndicatorStrategy(); }
        }

        protected override Type StyleKeyType
        {
            get { return typeof(AbsoluteVolumeOscillatorIndicator); }
        }

        /// <summary>
        /// Registered with 10, the same number the WidgetDefaultNumber attribute states, so change
        /// both together.
        /// </summary>
        public static readonly DependencyProperty ShortPeriodProperty = StrategyBasedIndicator.CreateShortPeriodProperty(10, typeof(AbsoluteVolumeOscillatorIndicator));
        [WidgetDefaultNumber(10)]
        public int ShortPeriod
        {
            get { return (int)GetValue(ShortPeriodProperty); }
            set { SetValue(ShortPeriodProperty, value); }
        }
        protected override int ShortPeriodOverride()
        {
            return this.ShortPeriod;
        }

        /// <summary>
        /// Registered with 30; as with ShortPeriod, the attribute number must match it.
        /// </summary>
        public static readonly DependencyProperty LongPeriodProperty = StrategyBasedIndicator.CreateLongPeriodProperty(30, typeof(AbsoluteVolumeOscillatorIndicator));
        [WidgetDefaultNumber(30)]
        public int LongPeriod
        {
            get { return (int)GetValue(LongPeriodProperty); }
            set { SetValue(LongPeriodProperty, value); }
        }
        protected override int LongPeriodOverride()
        {
            return this.LongPeriod;
        }
        
    }
}
