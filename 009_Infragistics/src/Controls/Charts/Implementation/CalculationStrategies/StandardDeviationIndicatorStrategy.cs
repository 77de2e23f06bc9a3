/*
 * Produces a standard-deviation indicator over the typical price. It declares its dependencies as
 * the typical column's plus those of the shared STDEV calculation. CalculateIndicator then copies
 * the STDEV results into the indicator column in sequence.
 */
namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    using System.Collections.Generic;
    using Infragistics.Core.Charts;

    internal class StandardDeviationIndicatorStrategy : IndicatorCalculationStrategy
    {
        #region Overrides

        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            List<string> basedOn = new List<string>();

            basedOn.AddRange(dataSource.TypicalColumn.BasedOn);
            basedOn.AddRange(supportingCalculations.STDEV.BasedOn);

            return basedOn;
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            // Runs STDEV over TypicalColumn with dataSource.Period as the window. Its enumerated
            // results fill the indicator column from index 0, one entry per value the enumeration
            // yields.
            IEnumerator<double> results = supportingCalculations.STDEV.Strategy(dataSource.TypicalColumn, dataSource.Period).GetEnumerator();
            IList<double> indicatorColumn = dataSource.IndicatorColumn;
            int current = 0;
            while (results.MoveNext())
            {
                indicatorColumn[current] = results.Current;
                current++;
            }
            return true;
        }

        #endregion Overrides
    }
}
