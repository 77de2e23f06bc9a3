/*
 * Declares a sealed single-period indicator, registered with 14, that delegates its computation to
 * a strategy object. The period reaches the base class through PeriodOverride, and
 * SetPeriodOverride stores incoming values back through the dependency property.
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
    internal sealed class AverageTrueRangeIndicator : StrategyBasedIndicator
    {
        #region Overrides
        protected override IndicatorCalculationStrategy CalculationStrategy
        {
            // A new strategy is built on every read of this property.
            get { return new AverageTrueRangeIndicatorStrategy(); }
        }
        protected override Type StyleKeyType
        {
            get { return typeof(AverageTrueRangeIndicator); }
        }

        public static readonly DependencyProperty PeriodProperty = StrategyBasedIndicator.CreatePeriodProperty(14, typeof(AverageTrueRangeIndicator));
        [WidgetDefaultNumber(14)]
        public int Period
        {
            get { return (int)GetValue(PeriodProperty); }
            set { SetValue(PeriodProperty, value); }
        }

        #region IPeriod
        protected override int PeriodOverride()
        {
            return this.Period;
        }

        /// <summary>
        /// Writing through Period keeps SetValue as the only path that stores the period.
        /// </summary>
        protected internal override void SetPeriodOverride(int period)
        {
            this.Period = period;
        }
        #endregion
        #endregion
    }
}
