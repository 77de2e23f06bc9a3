/*
 * Computes TRIX, the one-step rate of change of a triple-smoothed close price. The close column is
 * run through the shared EMA three times with dataSource.Period. Each output after the first is
 * the relative change between consecutive triple-EMA values.
 */
namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    using System.Collections.Generic;
    using Infragistics.Core.Charts;

    internal class TRIXIndicatorStrategy : IndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            // Lists "CloseColumn" explicitly, since the first EMA pass reads it directly.
            List<string> basedOn = new List<string>() { "CloseColumn" };

            basedOn.AddRange(supportingCalculations.EMA.BasedOn);

            return basedOn;
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            // Each pass feeds the previous one's output into another EMA, producing single, double
            // and then triple smoothing.
            var results = supportingCalculations.EMA.Strategy(dataSource.CloseColumn, dataSource.Period);
            var sresults = supportingCalculations.EMA.Strategy(results, dataSource.Period);
            var tresults = supportingCalculations.EMA.Strategy(sresults, dataSource.Period).GetEnumerator();
            IList<double> indicatorColumn = dataSource.IndicatorColumn;
            if (indicatorColumn.Count > 0)
            {
                // The first output has no earlier value to compare against, so it is set to 0.
                indicatorColumn[0] = 0;
            }
            int current = 1;
            // Primes last with the first triple-EMA value, so that the loop below starts writing
            // at index 1.
            tresults.MoveNext();
            double last = tresults.Current;

            while (tresults.MoveNext())
            {
                // Gives the relative change since the previous value, passed through MakeSafe. For
                // example, 100 followed by 101 yields 0.01.
                indicatorColumn[current] = supportingCalculations.MakeSafe((tresults.Current - last) / last);
                last = tresults.Current;
                current++;
            }
            return true;
        }

    }
}
