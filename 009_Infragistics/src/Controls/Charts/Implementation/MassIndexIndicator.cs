/*
 * Mass index indicator that computes the whole series at once through a new
 * MassIndexIndicatorStrategy and uses its own type as style key.
 */
using System;
using Infragistics.Core.Charts;
using Infragistics.Controls.Charts.Implementation.CalculationStrategies;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class MassIndexIndicator : StrategyBasedIndicator
	{
		#region Overrides

		
		protected override IndicatorCalculationStrategy CalculationStrategy
		{
			get { return new MassIndexIndicatorStrategy(); }
		}

		
		protected override Type StyleKeyType
		{
			get { return typeof(MassIndexIndicator); }
		}
		#endregion
	}
}
