/*
 * Copies the %K stream into the indicator column unchanged, in stream order from index 0. The
 * stream comes from a PercentKCalculationStrategy created in the constructor. The dependency list
 * is that strategy's own list.
 */
using Infragistics.Core.Charts;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    internal class FastStochasticOscillatorIndicatorStrategy : IndicatorCalculationStrategy
    {
        /// <summary>
        /// Any streaming strategy assigned here replaces the default. Both BasedOn and
        /// CalculateIndicator dereference it, so it must be non-null before either runs.
        /// </summary>
        internal StreamingIndicatorCalculationStrategy PercentKStrategy { get; set; }

        public FastStochasticOscillatorIndicatorStrategy()
        {
            PercentKStrategy = new PercentKCalculationStrategy();
        }

        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var list = new List<string>();
            list.AddRange(PercentKStrategy.BasedOn(dataSource, supportingCalculations));
            return list;
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var percentKStream = PercentKStrategy.ProvideStream(dataSource, supportingCalculations);
            var i = 0;
            foreach (var value in percentKStream)
            {
                dataSource.IndicatorColumn[i] = value;
                i++;
            }
            return true;
        }
    }
}
