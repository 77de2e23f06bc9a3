/*
 * Accumulates the price volume trend: each bar adds its volume times the close's fractional change
 * from the previous bar, and slot zero is zero. The loop length comes from the data source's
 * Count, so the close, volume and indicator columns need at least that many entries.
 */
using System.Collections.Generic;

using Infragistics.Core;
using Infragistics.Core.Charts;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
	internal class PriceVolumeTrendIndicatorStrategy : IndicatorCalculationStrategy
	{
		public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
            return new List<string>
            {
                "VolumeColumn",
                "CloseColumn"
            };
		}
		public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
			double priceVolumeTrend = 0;
			IList<double> result = dataSource.IndicatorColumn;
			IList<double> volumeBasedOn = dataSource.VolumeColumn;
			IList<double> priceBasedOn = dataSource.CloseColumn;
			int count = dataSource.Count;

			if (count > 0)
			{
				result[0] = priceVolumeTrend;
			}
			for (int i = 1; i < count; i++)
			{
				// For example, volume 1000 with a close of 10→11 adds 100 to the running total.
				priceVolumeTrend +=
					supportingCalculations.MakeSafe(volumeBasedOn[i] * (priceBasedOn[i] - priceBasedOn[i - 1]) / priceBasedOn[i - 1]);
				result[i] = priceVolumeTrend;
			}
			return true;
		}
	}
}
