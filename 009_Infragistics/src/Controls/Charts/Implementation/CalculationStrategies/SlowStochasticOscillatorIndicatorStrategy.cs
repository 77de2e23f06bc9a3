/*
 * Computes a slow stochastic indicator by smoothing a %K stream with an exponential moving
 * average. The %K values come from a replaceable streaming strategy and are fed into the shared
 * EMA calculation. The smoothed values are then written into the indicator column in order.
 */
namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    using System.Collections.Generic;
    using Infragistics.Core.Charts;

    internal class SlowStochasticOscillatorIndicatorStrategy : IndicatorCalculationStrategy
    {
        /// <summary>
        /// Supplies the %K values. The constructor sets it to a PercentKCalculationStrategy, and
        /// both BasedOn and CalculateIndicator go through it.
        /// </summary>
        internal StreamingIndicatorCalculationStrategy PercentKStrategy
        {
            get; set; 
        }

        public SlowStochasticOscillatorIndicatorStrategy()
        {
            PercentKStrategy = new PercentKCalculationStrategy();
        }

        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            List<string> basedOn = new List<string>();

            basedOn.AddRange(PercentKStrategy.BasedOn(dataSource, supportingCalculations));
            // The EMA's dependencies are added as well, because the %K output passes through it.
            basedOn.AddRange(supportingCalculations.EMA.BasedOn);

            return basedOn;
        }


        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var percentkStream = PercentKStrategy.ProvideStream(dataSource, supportingCalculations);
            // Applies a 3-period EMA to the %K stream, so the fixed 3 is the smoothing length,
            // separate from dataSource.Period.
            var dStream = supportingCalculations.EMA.Strategy(percentkStream, 3);
            int i = 0;
            foreach (double d in dStream) 
            {
                // Writes each smoothed value at the next index, starting from 0.
                dataSource.IndicatorColumn[i] = d;
                i++;
            }
            return true;
        }

    }



}
