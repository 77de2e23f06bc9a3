/*
 * Computes the commodity channel index over the typical price column. It walks the column and its
 * SMA stream together and keeps the last period values in a circular buffer. At each position, the
 * mean absolute distance of the buffered values from the current SMA gives the mean deviation. The
 * result is (value minus SMA) divided by 0.015 times that deviation, passed through MakeSafe.
 */
using Infragistics.Core.Charts;
using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    internal class CommodityChannelIndexIndicatorStrategy : IndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var list = new List<string>();
            list.AddRange(dataSource.TypicalColumn.BasedOn);
            list.AddRange(supportingCalculations.SMA.BasedOn);
            return list;
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var period = dataSource.Period;
            var values = dataSource.TypicalColumn;
            var results = dataSource.IndicatorColumn;
            var sma = supportingCalculations.SMA.Strategy(values, period).GetEnumerator();
            var valuesEnum = values.GetEnumerator();

            // Lag
            var lag = new double[period];
            for (int i = 0; i < period; i++)
            {
                lag[i] = 0.0;
            }

            var currentIndex = 0;
            while (valuesEnum.MoveNext() && sma.MoveNext())
            {
                // Index modulo period overwrites the oldest value: with period 3, index 4 writes
                // slot 1. A period of zero makes this modulo throw DivideByZeroException on the
                // first item.
                lag[currentIndex % period] = valuesEnum.Current;

                // Mean Deviation
                var sum = 0.0;
                for (int i = 0; i < period; i++)
                {
                    sum += Math.Abs(sma.Current - lag[i]);
                }
                sum /= period;

                // Commodity Channel Index
                var value = supportingCalculations.MakeSafe((valuesEnum.Current - sma.Current) / (0.015 * sum));
                results[currentIndex] = value;
                currentIndex++;
            }

            return true;
        }
    }
}
