/*
 * Computes the MACD line by running the shared EMA strategy twice over the typical-price column,
 * once with the short period and once with the long, and writing their difference into the
 * indicator column. BasedOn returns the typical column's dependencies followed by the EMA's own.
 */
using System.Collections.Generic;

using Infragistics.Core;
using Infragistics.Core.Charts;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
	internal class MovingAverageConvergenceDivergenceIndicatorStrategy : IndicatorCalculationStrategy
	{
		public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
		    var result = new List<string>();
			result.AddRange(dataSource.TypicalColumn.BasedOn);
		    result.AddRange(supportingCalculations.EMA.BasedOn);
		    return result;
		}
        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
			IEnumerable<double> src = dataSource.TypicalColumn;
			IList<double> indicator = dataSource.IndicatorColumn;
			int shortPeriod = dataSource.ShortPeriod;
			int longPeriod = dataSource.LongPeriod;

			IEnumerator<double> shortEMAEnumerator =
				supportingCalculations.EMA.Strategy.Invoke(src, shortPeriod).GetEnumerator();
			IEnumerator<double> longEMAEnumerator = supportingCalculations.EMA.Strategy.Invoke(src, longPeriod).GetEnumerator();

			int i = 0;
			// The loop stops as soon as either EMA sequence ends, so each index gets one
			// difference per pair. For example, short 10.5 and long 10.2 give 0.3. Slots past the
			// shorter sequence are left as they were.
			while (shortEMAEnumerator.MoveNext() && longEMAEnumerator.MoveNext())
			{
				double newValue = supportingCalculations.MakeSafe(shortEMAEnumerator.Current - longEMAEnumerator.Current);
				indicator[i] = newValue;
				++i;
			}
			return true;
		}
	}
}
