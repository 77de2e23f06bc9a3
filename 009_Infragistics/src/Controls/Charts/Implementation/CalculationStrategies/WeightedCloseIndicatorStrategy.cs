/*
 * Computes the weighted close for each item, counting the close twice against the high and the
 * low.
 */
namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    using System.Collections.Generic;
    using Infragistics.Core.Charts;

    internal class WeightedCloseIndicatorStrategy : ItemwiseIndicatorCalculationStrategy
    {
        #region Overrides

        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            return new List<string>() { "HighColumn", "LowColumn", "CloseColumn" };
        }

        public override bool CalculateIndicatorItem(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations, int currentIndex)
        {
            // For example, high 12, low 8 and close 10 give (12 + 8 + 20) / 4 = 10.
            dataSource.IndicatorColumn[currentIndex] = (dataSource.HighColumn[currentIndex] + dataSource.LowColumn[currentIndex] + (dataSource.CloseColumn[currentIndex] * 2)) / 4;
            return true;
        }
        #endregion Overrides
    }
}
