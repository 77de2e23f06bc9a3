/*
 * Builds a negative volume index, a running value that moves only on bars whose volume fell from
 * the prior bar, driven by the close's fractional change. Slot zero is seeded with zero, and every
 * other bar repeats the last value.
 */
using System.Collections.Generic;

using Infragistics.Core;
using Infragistics.Core.Charts;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
	internal class NegativeVolumeIndexIndicatorStrategy : IndicatorCalculationStrategy
	{
		public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
            return new List<string>
            {
                "CloseColumn",
                "VolumeColumn"
            };
		}
		public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
			IList<double> close = dataSource.CloseColumn;
			IList<double> volume = dataSource.VolumeColumn;
			IList<double> NVI = dataSource.IndicatorColumn;
			double prevNVIValue = 0;
			double percentDifference = 0;
			double CumulativePercentDifference = 0;
			if (NVI.Count > 0)
			{
				NVI[0] = prevNVIValue;
			}
			// Close and volume are read up to the indicator column's count, so both must be at
			// least that long.
			for (int i = 1; i < NVI.Count; i++)
			{
				if (volume[i] < volume[i - 1])
				{
					percentDifference = supportingCalculations.MakeSafe((close[i] - close[i - 1]) / close[i - 1]);
					// While the running value is zero the change is added as is; after that it is
					// scaled by the running value. For example, a close of 10→11 gives 0.1, then
					// 11→12.1 gives 0.1 + 0.1×0.1 = 0.11.
					if (CumulativePercentDifference != 0)
					{
						prevNVIValue = prevNVIValue + (percentDifference * CumulativePercentDifference);
					}
					else
					{
						prevNVIValue = prevNVIValue + percentDifference;
					}
				}
				NVI[i] = prevNVIValue;
				CumulativePercentDifference = prevNVIValue;
			}
			return true;
		}
	}
}
