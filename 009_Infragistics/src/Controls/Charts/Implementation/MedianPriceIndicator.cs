/*
 * Median price indicator computed item by item via a new MedianPriceIndicatorStrategy; unlike some
 * siblings it sets no display type.
 */
using System;
using Infragistics.Core.Charts;
using Infragistics.Controls.Charts.Implementation.CalculationStrategies;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class MedianPriceIndicator : ItemwiseStrategyBasedIndicator
	{
		internal override ItemwiseIndicatorCalculationStrategy ItemwiseStrategy
		{
			get { return new MedianPriceIndicatorStrategy(); }
		}

		protected override Type StyleKeyType
		{
			get { return typeof(MedianPriceIndicator); }
		}
	}
}
