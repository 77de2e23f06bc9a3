/*
 * Computes the stochastic RSI, which places each RSI value within the range of the RSI values
 * before it. RSI values are streamed from a replaceable strategy and kept in a ring buffer of
 * Period slots. Each output is (current − min) / (max − min) over those earlier buffered values,
 * passed through MakeSafe.
 */
namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    using System.Collections.Generic;
    using System;
    using Infragistics.Core.Charts;

    internal class StochRSIIndicatorStrategy : IndicatorCalculationStrategy
    {
        internal StreamingIndicatorCalculationStrategy RSIStrategy 
        {
            get;
            set;
        }

        public StochRSIIndicatorStrategy()
        {
            RSIStrategy = new RelativeStrengthIndexIndicatorStrategy();
        }

        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            List<string> basedOn = new List<string>();

            basedOn.AddRange(RSIStrategy.BasedOn(dataSource, supportingCalculations));

            return basedOn;
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var stream = RSIStrategy.ProvideStream(dataSource, supportingCalculations).GetEnumerator();

            int currentPeriod = dataSource.Period;
            int index = 0;
            // This is a ring buffer of the most recent Period RSI values. The zeros written here
            // are never read, because numPeriodsToCheck limits the scan to slots that have already
            // been filled.
            double[] rsiValues = new double[currentPeriod];
            for (index = 0; index < currentPeriod; index++) 
            {
                rsiValues[index] = 0;
            }
            index = 0;
            while (stream.MoveNext())
            {
                // The window is capped at the number of values seen so far. At index 0 the scan is
                // skipped, so max stays at double.MinValue and min at double.MaxValue.
                int numPeriodsToCheck = Math.Min(currentPeriod, index);
                double max = double.MinValue;
                double min = double.MaxValue;

                int indexInRSI = index % currentPeriod;
                for (int i = 0; i < numPeriodsToCheck; i++)
                {
                    // Scans buffer slots 0 through numPeriodsToCheck−1 and skips NaN entries. Once
                    // index reaches Period, this covers every slot.
                    if (!double.IsNaN(rsiValues[numPeriodsToCheck - i - 1]))
                    {
                        max = Math.Max(max, rsiValues[numPeriodsToCheck - i - 1]);
                    }
                    if (!double.IsNaN(rsiValues[numPeriodsToCheck - i - 1]))
                    {
                        min = Math.Min(min, rsiValues[numPeriodsToCheck - i - 1]);
                    }
                }

                // The current value is stored only after min and max are found, so it is excluded
                // from its own window. With Period 3 and RSI 10, 20, 15: at index 2 the window is
                // {10, 20}, giving (15−10)/10 = 0.5.
                rsiValues[indexInRSI] = stream.Current;
                var result = supportingCalculations.MakeSafe((stream.Current - min) / (max - min));
                dataSource.IndicatorColumn[index] = result;

                index++;
            }

            return true;
        }

    }
}
