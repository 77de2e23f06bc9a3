/*
 * Computes a detrended price oscillator from the close column. Each close is reduced by the SMA
 * value produced lagPeriod items earlier, where lagPeriod is period / 2 + 1. A circular buffer of
 * lagPeriod SMA values supplies that delayed average. The first lagPeriod outputs are set to zero
 * while the buffer fills.
 */
using Infragistics.Core.Charts;
using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    internal class DetrendedPriceOscillatorIndicatorStrategy : IndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var list = new List<string> { "CloseColumn" };
            list.AddRange(supportingCalculations.SMA.BasedOn);
            return list;
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var period = dataSource.Period;
            var values = dataSource.CloseColumn;
            var result = dataSource.IndicatorColumn;
            var sma = supportingCalculations.SMA.Strategy(values, period).GetEnumerator();
            // Integer division: period 20 gives 11, and period 5 gives 3.
            var lagPeriod = period / 2 + 1;

            // Lag
            var lag = new double[lagPeriod];
            for (int i = 0; i < lagPeriod; i++)
            {
                lag[i] = 0.0;
            }

            // Fill Data
            for (int i = 0; i < Math.Min(lagPeriod, result.Count); i++)
            {
                var lagOffset = i % lagPeriod;
                result[i] = 0.0;
                sma.MoveNext();
                lag[lagOffset] = sma.Current;
            }

            // Second Part
            for (int i = lagPeriod; i < result.Count; i++)
            {
                var lagOffset = i % lagPeriod;
                result[i] = values[i] - lag[lagOffset];
                sma.MoveNext();
                lag[lagOffset] = sma.Current;
            }

            return true;
        }
    }
}
