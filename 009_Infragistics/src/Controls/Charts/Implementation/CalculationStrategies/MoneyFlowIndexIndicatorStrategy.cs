/*
 * Computes a money flow index from typical price and volume. Each item's money flow is typical
 * times volume, classed as positive or negative by comparing it with the previous item's money
 * flow. Two circular buffers of length period hold the recent positive and negative flows. Running
 * sums are updated by removing a slot's old value and adding its new one. The output is 100 times
 * the positive sum over the total, passed through MakeSafe.
 */
using Infragistics.Core.Charts;
using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    internal class MoneyFlowIndexIndicatorStrategy : IndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var list = new List<string>();
            list.AddRange(dataSource.TypicalColumn.BasedOn);
            list.Add("VolumeColumn");
            return list;
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var typical = dataSource.TypicalColumn.GetEnumerator();
            var volume = dataSource.VolumeColumn.GetEnumerator();
            var period = dataSource.Period;

            // Positive
            var positive = 0;
            var positiveLag = new double[period];
            for (positive = 0; positive < period; positive++)
            {
                positiveLag[positive] = 0.0;
            }
            var positiveSum = 0.0;
            var negativeLag = new double[period];
            for (positive = 0; positive < period; positive++)
            {
                negativeLag[positive] = 0.0;
            }
            var negativeSum = 0.0;

            // Typical Price Multiply
            var typicalVolumeMultiply = 0.0;
            var i = 0;
            while (typical.MoveNext() && volume.MoveNext())
            {
                // The slot index wraps at period, so the buffers always cover the last period
                // items. A period of zero makes this modulo throw DivideByZeroException on the
                // first item.
                int indicatorIndex = i % period;
                // Money Flow
                var moneyFlow = typical.Current * volume.Current;

                // Sum Flows
                positiveSum -= positiveLag[indicatorIndex];
                negativeSum -= negativeLag[indicatorIndex];

                // Fill Flows
                switch (Math.Sign(moneyFlow - typicalVolumeMultiply))
                {
                    case -1:
                        positiveLag[indicatorIndex] = 0.0;
                        negativeLag[indicatorIndex] = moneyFlow;
                        break;
                    case 0:
                        positiveLag[indicatorIndex] = 0.0;
                        negativeLag[indicatorIndex] = 0.0;
                        break;
                    case 1:
                        positiveLag[indicatorIndex] = moneyFlow;
                        negativeLag[indicatorIndex] = 0.0;
                        break;
                }

                positiveSum += positiveLag[indicatorIndex];
                negativeSum += negativeLag[indicatorIndex];

                // Money Flow Index
                var value = supportingCalculations.MakeSafe(100 * positiveSum / (positiveSum + negativeSum));
                dataSource.IndicatorColumn[i] = value;
                // Saved after the output, so the next item compares against this item's money
                // flow.
                typicalVolumeMultiply = moneyFlow;
                i++;
            }

            return true;
        }
    }
}
