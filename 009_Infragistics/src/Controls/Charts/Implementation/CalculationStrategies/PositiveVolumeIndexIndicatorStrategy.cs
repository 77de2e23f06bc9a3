/*
 * Builds a positive volume index, a running value that changes only on bars whose volume rose from
 * the prior bar, using the close's fractional change. Slot zero is seeded with zero, and every
 * other bar repeats the last value.
 */
using System.Collections.Generic;

using Infragistics.Core;
using Infragistics.Core.Charts;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
	internal class PositiveVolumeIndexIndicatorStrategy : IndicatorCalculationStrategy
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
			IList<double> PVI = dataSource.IndicatorColumn;
			double prevPVIValue = 0;
			double percentageDifference = 0;
			double CumulativePercentDifference = 0;
			if (PVI.Count > 0)
			{
				PVI[0] = prevPVIValue;
			}
			// Close and volume are indexed up to the indicator column's count, so both must be at
			// least that long.
			for (int i = 1; i < PVI.Count; i++)
			{
				if (volume[i] > volume[i - 1])
				{
					percentageDifference = supportingCalculations.MakeSafe((close[i] - close[i - 1]) / close[i - 1]);
					// While the running value is zero the change is added directly; otherwise it
					// is multiplied by the running value. For example, a close of 20→22 gives 0.1,
					// then 22→24.2 gives 0.1 + 0.01 = 0.11.
					if (CumulativePercentDifference != 0)
					{
						prevPVIValue = prevPVIValue + (percentageDifference * CumulativePercentDifference);
					}
					else
					{
						prevPVIValue = prevPVIValue + percentageDifference;
					}
				}
				PVI[i] = prevPVIValue;
				CumulativePercentDifference = prevPVIValue;
			}
			return true;
		}
	}
}
