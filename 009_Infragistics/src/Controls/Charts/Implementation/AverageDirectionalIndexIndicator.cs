/*
 * Declares an indicator driven by one period, registered with 14, whose computation lives in a
 * separate strategy object. PeriodOverride reads the period for the base class, and
 * SetPeriodOverride writes it back, so a change made through the base goes through SetValue like
 * any other property change.
 */
using System.Security;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Controls.Charts.Implementation.CalculationStrategies;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Controls.Charts.Common.Expressions;
using Infragistics.Controls.Charts.Expressions.ExpressionUtilities;
using Infragistics.Controls.Charts.Expressions;
using System;
using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts.Expressions.MathUtilities;
using Infragistics.Portable.Components;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class AverageDirectionalIndexIndicator : StrategyBasedIndicator
    {
        #region Strategy
        /// <summary>
        /// Each read creates a new strategy instance.
        /// </summary>
        protected override IndicatorCalculationStrategy CalculationStrategy
        {
            get { return new AverageDirectionalIndexIndicatorStrategy(); }
        }
        #endregion

        protected override Type StyleKeyType
        {
            
            get { return typeof(AverageDirectionalIndexIndicator); }
        }

        /// <summary>
        /// The 14 here and the 14 in the attribute below must agree.
        /// </summary>
        public static readonly DependencyProperty PeriodProperty = StrategyBasedIndicator.CreatePeriodProperty(14, typeof(AverageDirectionalIndexIndicator));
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
        /// Assigns through the Period setter instead of a field, so the dependency property remains
        /// the only holder of the value.
        /// </summary>
        protected internal override void SetPeriodOverride(int period)
        {
            this.Period = period;
        }
        #endregion
    }
}
