/*
 * Computes the Chaikin oscillator as the difference between two EMAs of the
 * accumulation/distribution stream, one over ShortPeriod and one over LongPeriod. The
 * accumulation/distribution values come from a nested streaming strategy created in the
 * constructor. That strategy's input columns are merged with the EMA's to form the dependency
 * list.
 */
using Infragistics.Core.Charts;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    internal class ChaikinOscillatorIndicatorStrategy : IndicatorCalculationStrategy
    {
        /// <summary>
        /// Any streaming strategy assigned here replaces the default. BasedOn and
        /// CalculateIndicator both dereference it, so it must be non-null before either runs.
        /// </summary>
        internal StreamingIndicatorCalculationStrategy AccumulationDistributionStrategy { get; set; }

        public ChaikinOscillatorIndicatorStrategy()
        {
            AccumulationDistributionStrategy = new AccumulationDistributionIndicatorStrategy();
        }

        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var list = new List<string>();
            list.AddRange(AccumulationDistributionStrategy.BasedOn(dataSource, supportingCalculations));
            list.AddRange(supportingCalculations.EMA.BasedOn);
            return list;
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var result = dataSource.IndicatorColumn;
            var ad = AccumulationDistributionStrategy.ProvideStream(dataSource, supportingCalculations);
            var emaShort = supportingCalculations.EMA.Strategy(ad, dataSource.ShortPeriod).GetEnumerator();
            var emaLong = supportingCalculations.EMA.Strategy(ad, dataSource.LongPeriod).GetEnumerator();
            var i = 0;
            // Values are paired by position: a short EMA of 12.5 and a long EMA of 10 give 2.5 at
            // that index. The loop ends when the shorter of the two streams ends.
            while (emaShort.MoveNext() && emaLong.MoveNext())
            {
                var value = emaShort.Current - emaLong.Current;
                result[i] = value;
                i++;
            }
            return true;
        }
    }
}
