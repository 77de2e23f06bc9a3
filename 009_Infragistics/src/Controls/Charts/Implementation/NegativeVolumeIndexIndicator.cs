/*
 * Negative volume index indicator computed over the whole series by a new
 * NegativeVolumeIndexIndicatorStrategy, declaring no period properties of its own.
 */
using System;
using Infragistics.Core.Charts;
using Infragistics.Controls.Charts.Implementation.CalculationStrategies;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class NegativeVolumeIndexIndicator : StrategyBasedIndicator
	{
		protected override IndicatorCalculationStrategy CalculationStrategy
		{
			get { return new NegativeVolumeIndexIndicatorStrategy(); }
		}

		protected override Type StyleKeyType
		{
			get { return typeof(NegativeVolumeIndexIndicator); }
		}
	}
}
