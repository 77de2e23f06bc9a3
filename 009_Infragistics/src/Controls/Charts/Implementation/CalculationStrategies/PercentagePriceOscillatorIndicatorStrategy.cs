/*
 * Computes the percentage price oscillator from the short and long price-oscillator averages, each
 * invoked on the whole data source, and writes the results by position into the indicator column.
 * BasedOn concatenates both averages' dependency lists without removing repeats.
 */
using System.Collections.Generic;

using Infragistics.Core;
using Infragistics.Core.Charts;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
	internal class PercentagePriceOscillatorIndicatorStrategy : IndicatorCalculationStrategy
	{
		public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
		    var result = new List<string>();
			result.AddRange(supportingCalculations.ShortPriceOscillatorAverage.BasedOn);
		    result.AddRange(supportingCalculations.LongPriceOscillatorAverage.BasedOn);
		    return result;
		}
		public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
			IList<double> indicator = dataSource.IndicatorColumn;

			IEnumerator<double> shortaverageEnumerator =
				supportingCalculations.ShortPriceOscillatorAverage.Strategy.Invoke(dataSource).GetEnumerator();
			IEnumerator<double> longaverageEnumerator =
				supportingCalculations.LongPriceOscillatorAverage.Strategy.Invoke(dataSource).GetEnumerator();

			int i = 0;
			// Pairs the two average sequences element by element and stops at the shorter one.
			// Each gap is expressed as a percent of the long average, so 105 and 100 give 5. A
			// zero long average makes the quotient go through MakeSafe.
			while (shortaverageEnumerator.MoveNext() && longaverageEnumerator.MoveNext())
			{
				double shortTrendType = supportingCalculations.MakeSafe(100 * (shortaverageEnumerator.Current - longaverageEnumerator.Current) /
				                                        longaverageEnumerator.Current);
				indicator[i] = shortTrendType;
				++i;
			}

			return true;
		}
	}
}
