namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
	using Infragistics.Core.Charts;
	using System.Collections.Generic;

    /// <summary>
    /// Class containing the methods used to calculate the Absolute Volume Oscillator indicator.
    /// </summary>
    internal class AbsoluteVolumeOscillatorIndicatorStrategy : IndicatorCalculationStrategy
	{
		/// <summary>
		/// Gets the list of calculations that the supplied series is based on.
		/// </summary>
		/// <param name="dataSource">The data source used for calculations.</param>
		/// <param name="supportingCalculations">The available supporting calculations.</param>
		public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
			var result = new List<string>();

			// Both averages' inputs are listed in order. AddRange keeps duplicates, so a column
			// used by both averages appears twice.
			result.AddRange(supportingCalculations.ShortVolumeOscillatorAverage.BasedOn);
			result.AddRange(supportingCalculations.LongVolumeOscillatorAverage.BasedOn);

			return result;
		}

        /// <summary>
        /// Performs the calculations required to produce the indicator results.
        /// </summary>
        /// <param name="dataSource">The data source used for calculations.</param>
        /// <param name="supportingCalculations">The available supporting calculations.</param>
        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var upperVolumeMovingAverageResult = supportingCalculations.ShortVolumeOscillatorAverage.Strategy(dataSource).GetEnumerator();
            var lowerVolumeMovingAverageResult = supportingCalculations.LongVolumeOscillatorAverage.Strategy(dataSource).GetEnumerator();
			var indicatorResult = dataSource.IndicatorColumn;
            var index = 0;

            // Stops at the end of the shorter of the two average sequences. Indicator entries past
            // that point are not written.
            while (upperVolumeMovingAverageResult.MoveNext() &&
                   lowerVolumeMovingAverageResult.MoveNext())
            {
                // Short average minus long average, for example 1200 - 1000 = 200. The result is
                // negative when the long average is higher.
                var result = upperVolumeMovingAverageResult.Current - lowerVolumeMovingAverageResult.Current;
                indicatorResult[index] = supportingCalculations.MakeSafe(result);
                index++;
            }

			// Returns true however many values were written, including none.
			return true;
        }
    }
}
