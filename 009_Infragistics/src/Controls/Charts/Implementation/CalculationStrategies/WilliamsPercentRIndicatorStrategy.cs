/*
 * Computes Williams %R, which places each close relative to the highest high and lowest low of a
 * look-back window. The window holds up to Period bars ending at the current one. NaN highs and
 * lows are ignored, and the result is scaled by 100 and passed through MakeSafe.
 */
namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    using System.Collections.Generic;
    using System;
    using Infragistics.Core.Charts;

    internal class WilliamsPercentRIndicatorStrategy : IndicatorCalculationStrategy
    {
        #region Methods

        #region Overrides

        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            return new List<string>() { "HighColumn", "LowColumn", "CloseColumn" };
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            int currentPeriod = dataSource.Period;
            IList<double> HighColumn = dataSource.HighColumn;
            IList<double> LowColumn = dataSource.LowColumn;
            for (int i = 0; i < dataSource.Count; i++)
            {
                // The window grows with i until it reaches Period. At i = 0 it is empty, so max
                // and min keep their sentinel values.
                int numPeriodsToCheck = Math.Min(currentPeriod, i);
                double max = double.MinValue;
                double min = double.MaxValue;

                // j starts at 0, so the current bar i is included. The window runs back to bar i −
                // numPeriodsToCheck + 1.
                for (int j = 0; j < numPeriodsToCheck; j++)
                {
                    if(!double.IsNaN(HighColumn[i - j]))
                    {
                        max = Math.Max(max, HighColumn[i - j]);
                    }
                    if (!double.IsNaN(LowColumn[i - j]))
                    {
                        min = Math.Min(min, LowColumn[i - j]);
                    }
                }

                // For example, a highest high of 20, lowest low of 10 and close of 15 give
                // (15−20)/10·100 = −50. A close within [min, max] yields a value between −100 and
                // 0.
                dataSource.IndicatorColumn[i] = supportingCalculations.MakeSafe( (dataSource.CloseColumn[i] - max) / (max - min) * 100);
            }
            return true;
        }

        #endregion Overrides

        #endregion Methods
    }
}
