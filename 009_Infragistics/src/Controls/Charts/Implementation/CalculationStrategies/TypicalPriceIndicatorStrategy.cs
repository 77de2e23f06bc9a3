/*
 * Copies the typical price column unchanged into the indicator column. Its dependencies are
 * exactly those of the typical column.
 */
namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    using System.Collections.Generic;
    using Infragistics.Core.Charts;

    internal class TypicalPriceIndicatorStrategy : IndicatorCalculationStrategy
    {
        #region Overrides

        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            List<string> basedOn = new List<string>();

            basedOn.AddRange(dataSource.TypicalColumn.BasedOn);

            return basedOn;
        }


        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            int current = 0 ;
            // Writes each typical value at the matching index, starting from 0.
            foreach (double ty in dataSource.TypicalColumn) 
            {
                dataSource.IndicatorColumn[current] = ty; 
                current++;

            }
            return true;
        }
        #endregion Overrides
    }
}
