/*
 * Declares a sealed indicator that has no period settings. It supplies only its calculation
 * strategy and its style key type to StrategyBasedIndicator.
 */
using System.Diagnostics.CodeAnalysis;
using Infragistics.Controls.Charts.Common.Expressions;
using Infragistics.Controls.Charts.Expressions.ExpressionUtilities;
using Infragistics.Controls.Charts.Implementation.CalculationStrategies;
using System;
using Infragistics.Portable.Components;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts.Util;
using Infragistics.Utilities;

namespace Infragistics.Controls.Charts.Implementation
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal sealed class AccumulationDistributionIndicator : StrategyBasedIndicator
    {
        #region Overrides
        /// <summary>
        /// A new strategy object is returned on each read, so no strategy state is shared between
        /// reads.
        /// </summary>
        protected override IndicatorCalculationStrategy CalculationStrategy
        {
            get { return new AccumulationDistributionIndicatorStrategy(); }
        }
        protected override Type StyleKeyType
        {
            get { return typeof(AccumulationDistributionIndicator); }
        }

        #endregion

    }
}
