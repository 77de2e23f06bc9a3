/*
 * Fills the indicator column by running the EMA strategy over the data source's true range column
 * with the configured period. The dependency list joins the true range's inputs with the EMA's
 * own, so both sets of source columns count as affecting the result.
 */
using Infragistics.Core.Charts;
using System.Collections.Generic;
using System.Dynamic;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    internal class AverageTrueRangeIndicatorStrategy : IndicatorCalculationStrategy
    {

        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var list = new List<string>();
            list.AddRange(dataSource.TrueRange.BasedOn);
            list.AddRange(supportingCalculations.EMA.BasedOn);
            return list;
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            // The output index advances once per value the EMA stream yields, so the column is
            // written from index 0 in stream order.
            var i = 0;
            foreach (var value in supportingCalculations.EMA.Strategy(dataSource.TrueRange, dataSource.Period))
            {
                dataSource.IndicatorColumn[i] = value;
                i++;
            }

            return true;
        }
    }
}
