/*
 * Computes Bollinger band width from the typical price column. The SMA and STDEV strategies each
 * run over that column with the same period, and the two streams are walked in lockstep. Each pair
 * gives bands at SMA plus and minus the deviation times the multiplier. The width, upper minus
 * lower, is divided by the SMA, passed through MakeSafe and written to the indicator column.
 */
using Infragistics.Core.Charts;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    internal class BollingerBandWidthIndicatorStrategy : IndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var list = new List<string>();
            list.AddRange(dataSource.TypicalColumn.BasedOn);
            list.AddRange(supportingCalculations.SMA.BasedOn);
            list.AddRange(supportingCalculations.STDEV.BasedOn);
            return list;
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var sma = supportingCalculations.SMA.Strategy(dataSource.TypicalColumn, dataSource.Period);
            var stdev = supportingCalculations.STDEV.Strategy(dataSource.TypicalColumn, dataSource.Period);
            var multiplier = dataSource.Multiplier;
            var indicatorColumn = dataSource.IndicatorColumn;
            var i = 0;
            var enumSma = sma.GetEnumerator();
            var enumStdev = stdev.GetEnumerator();
            // The loop stops when either stream ends, so the number of values written is the
            // length of the shorter stream. Upper minus lower is always twice the deviation: SMA
            // 50, STDEV 2 and multiplier 2 give (54 - 46) / 50 = 0.16.
            while (enumSma.MoveNext() && enumStdev.MoveNext())
            {
                // Deviation
                var deviation = enumStdev.Current * multiplier;

                // Upper Band
                var upperBand = enumSma.Current + deviation;

                // Lower Band
                var lowerBand = enumSma.Current - deviation;

                // Simple Moving Average
                var sMA = enumSma.Current;

                // Bollinger Band Width
                var value = supportingCalculations.MakeSafe((upperBand - lowerBand) / sMA);
                indicatorColumn[i] = value;
                i++;
            }

            return true;
        }
    }
}
