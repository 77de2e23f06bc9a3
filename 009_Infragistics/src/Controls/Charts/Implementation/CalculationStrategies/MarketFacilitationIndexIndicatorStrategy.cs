/*
 * Computes the market facilitation index for one index per call: high minus low divided by volume,
 * passed through MakeSafe and stored at the same index. A zero volume makes the double division
 * produce infinity or NaN before MakeSafe sees it. For example, high 15, low 12 and volume 300
 * give 0.01.
 */
using Infragistics.Core.Charts;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    internal class MarketFacilitationIndexIndicatorStrategy : ItemwiseIndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            return new List<string> { "HighColumn", "LowColumn", "VolumeColumn" };
        }

        public override bool CalculateIndicatorItem(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations, int currentIndex)
        {
            dataSource.IndicatorColumn[currentIndex] = supportingCalculations.MakeSafe((dataSource.HighColumn[currentIndex] - dataSource.LowColumn[currentIndex]) / dataSource.VolumeColumn[currentIndex]);
            return true;
        }
    }
}
