/*
 * Computes the percentage volume oscillator from the short and long volume-oscillator averages,
 * each invoked on the whole data source, and stores the values by position in the indicator
 * column. BasedOn concatenates both averages' dependency lists, repeats included.
 */
using System.Collections.Generic;

using Infragistics.Core;
using Infragistics.Core.Charts;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
	internal class PercentageVolumeOscillatorIndicatorStrategy : IndicatorCalculationStrategy
	{
		public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
		    var result = new List<string>();
			result.AddRange(supportingCalculations.ShortVolumeOscillatorAverage.BasedOn);
		    result.AddRange(supportingCalculations.LongVolumeOscillatorAverage.BasedOn);
		    return result;
		}
		public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
			IEnumerator<double> shortVolumeEnumerator =
				supportingCalculations.ShortVolumeOscillatorAverage.Strategy.Invoke(dataSource).GetEnumerator();
			IEnumerator<double> longVolumeEnumerator =
				supportingCalculations.LongVolumeOscillatorAverage.Strategy.Invoke(dataSource).GetEnumerator();

			IList<double> indicator = dataSource.IndicatorColumn;

			int j = 0;
			// Walks both averages in step and ends at the shorter sequence, leaving any later
			// indicator slots untouched. Each value is the gap as a percent of the long average,
			// so short 1200 and long 1000 give 20. A zero long average ends up in MakeSafe.
			while (shortVolumeEnumerator.MoveNext() && longVolumeEnumerator.MoveNext())
			{
				double percentageVolumeOscillator = supportingCalculations.MakeSafe(100 * (shortVolumeEnumerator.Current - longVolumeEnumerator.Current) /
				                                                    longVolumeEnumerator.Current);
				indicator[j] = percentageVolumeOscillator;
				++j;
			}

			return true;
		}
	}
}
