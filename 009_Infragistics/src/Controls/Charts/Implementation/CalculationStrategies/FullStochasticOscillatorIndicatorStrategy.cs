/*
 * Smooths the %K stream with the EMA strategy over ShortPeriod and writes the result into the
 * indicator column from index 0. It differs from the fast stochastic strategy only by that EMA
 * step. Accordingly, its dependency list adds the EMA's inputs to those of the %K strategy.
 */
using Infragistics.Core.Charts;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    internal class FullStochasticOscillatorIndicatorStrategy : IndicatorCalculationStrategy
    {
        internal StreamingIndicatorCalculationStrategy PercentKStrategy { get; set; }

        public FullStochasticOscillatorIndicatorStrategy()
        {
            PercentKStrategy = new PercentKCalculationStrategy();
        }

        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var list = new List<string>();
            list.AddRange(PercentKStrategy.BasedOn(dataSource, supportingCalculations));
            list.AddRange(supportingCalculations.EMA.BasedOn);
            return list;
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var percentKStream = PercentKStrategy.ProvideStream(dataSource, supportingCalculations);
            // The %K stream goes straight into the EMA without being stored first. The indicator
            // column therefore receives exactly as many values as the EMA yields.
            var emaPercentKStream = supportingCalculations.EMA.Strategy(percentKStream, dataSource.ShortPeriod);
            var i = 0;
            foreach (var value in emaPercentKStream)
            {
                dataSource.IndicatorColumn[i] = value;
                i++;
            }
            return true;
        }
    }
}
