// Stand-in: the calculation strategies of the chart engine that the present ones build on (streaming base, RSI,
// accumulation/distribution, %K) or that its indicators name (ADX, mass index), from the indicators' usual definitions.
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Core.Charts;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    /// <summary>A strategy whose values come as a stream, which others can take as their input.</summary>
    internal abstract class StreamingIndicatorCalculationStrategy : IndicatorCalculationStrategy
    {
        public abstract IEnumerable<double> ProvideStream(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations);

        /// <summary>Writes the stream into the indicator column, item by item.</summary>
        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            int i = 0;
            foreach (var value in this.ProvideStream(dataSource, supportingCalculations))
            {
                dataSource.IndicatorColumn[i] = value;
                i++;
            }
            return true;
        }
    }

    /// <summary>RSI = 100 - 100 / (1 + average gain / average loss) of the close-to-close changes, averaged Wilder's way over Period.</summary>
    internal class RelativeStrengthIndexIndicatorStrategy : StreamingIndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            return new List<string> { "CloseColumn" };
        }

        public override IEnumerable<double> ProvideStream(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var close = dataSource.CloseColumn;
            int period = Math.Max(1, dataSource.Period);
            double gain = 0, loss = 0;
            for (int i = 0; i < close.Count; i++)
            {
                if (i == 0)
                {
                    yield return double.NaN;
                    continue;
                }
                double change = close[i] - close[i - 1];
                double up = Math.Max(change, 0), down = Math.Max(-change, 0);
                // the first Period changes are averaged plainly, later ones carried on with weight 1/Period
                int n = Math.Min(i, period);
                gain += (up - gain) / n;
                loss += (down - loss) / n;
                yield return loss == 0 ? (gain == 0 ? 50.0 : 100.0) : 100.0 - 100.0 / (1.0 + gain / loss);
            }
        }
    }

    /// <summary>Accumulation/distribution: the running sum of volume times ((close - low) - (high - close)) / (high - low).</summary>
    internal class AccumulationDistributionIndicatorStrategy : StreamingIndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            return new List<string> { "HighColumn", "LowColumn", "CloseColumn", "VolumeColumn" };
        }

        public override IEnumerable<double> ProvideStream(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            double ad = 0;
            int count = new[] { dataSource.HighColumn.Count, dataSource.LowColumn.Count, dataSource.CloseColumn.Count, dataSource.VolumeColumn.Count }.Min();
            for (int i = 0; i < count; i++)
            {
                double high = dataSource.HighColumn[i], low = dataSource.LowColumn[i], close = dataSource.CloseColumn[i];
                ad += supportingCalculations.MakeSafe(((close - low) - (high - close)) / (high - low)) * dataSource.VolumeColumn[i];
                yield return ad;
            }
        }
    }

    /// <summary>%K = 100 * (close - lowest low) / (highest high - lowest low), over the last Period items.</summary>
    internal class PercentKCalculationStrategy : StreamingIndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            return new List<string> { "HighColumn", "LowColumn", "CloseColumn" };
        }

        public override IEnumerable<double> ProvideStream(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            int period = Math.Max(1, dataSource.Period);
            int count = new[] { dataSource.HighColumn.Count, dataSource.LowColumn.Count, dataSource.CloseColumn.Count }.Min();
            for (int i = 0; i < count; i++)
            {
                double highest = double.MinValue, lowest = double.MaxValue;
                for (int j = Math.Max(0, i - period + 1); j <= i; j++)
                {
                    highest = Math.Max(highest, dataSource.HighColumn[j]);
                    lowest = Math.Min(lowest, dataSource.LowColumn[j]);
                }
                yield return supportingCalculations.MakeSafe(100.0 * (dataSource.CloseColumn[i] - lowest) / (highest - lowest));
            }
        }
    }

    /// <summary>
    /// ADX: the Wilder average over Period of DX = 100 * |+DI - -DI| / (+DI + -DI), where the DIs are the averaged
    /// up and down moves (the larger of the high's rise and the low's fall, the other taken as 0) over the averaged true range.
    /// </summary>
    internal class AverageDirectionalIndexIndicatorStrategy : IndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            return new List<string> { "HighColumn", "LowColumn", "CloseColumn" };
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var high = dataSource.HighColumn;
            var low = dataSource.LowColumn;
            int count = Math.Min(high.Count, low.Count);
            int period = Math.Max(1, dataSource.Period);
            var plus = new List<double>();
            var minus = new List<double>();
            for (int i = 0; i < count; i++)
            {
                double up = i == 0 ? 0 : high[i] - high[i - 1];
                double down = i == 0 ? 0 : low[i - 1] - low[i];
                plus.Add(up > down && up > 0 ? up : 0);
                minus.Add(down > up && down > 0 ? down : 0);
            }
            var range = TrendCalculators.MMA(dataSource.TrueRange, period).ToList();
            var plusAverage = TrendCalculators.MMA(plus, period).ToList();
            var minusAverage = TrendCalculators.MMA(minus, period).ToList();
            var dx = new List<double>();
            for (int i = 0; i < count && i < range.Count; i++)
            {
                double plusDI = supportingCalculations.MakeSafe(100 * plusAverage[i] / range[i]);
                double minusDI = supportingCalculations.MakeSafe(100 * minusAverage[i] / range[i]);
                dx.Add(supportingCalculations.MakeSafe(100 * Math.Abs(plusDI - minusDI) / (plusDI + minusDI)));
            }
            int k = 0;
            foreach (var value in TrendCalculators.MMA(dx, period))
                dataSource.IndicatorColumn[k++] = value;
            return true;
        }
    }

    /// <summary>Mass index: the sum over Period (25 when unset) of EMA9(high - low) / EMA9(EMA9(high - low)).</summary>
    internal class MassIndexIndicatorStrategy : IndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var list = new List<string> { "HighColumn", "LowColumn" };
            list.AddRange(supportingCalculations.EMA.BasedOn);
            return list;
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            int count = Math.Min(dataSource.HighColumn.Count, dataSource.LowColumn.Count);
            var range = Enumerable.Range(0, count).Select(i => dataSource.HighColumn[i] - dataSource.LowColumn[i]).ToList();
            var single = supportingCalculations.EMA.Strategy(range, 9).ToList();
            var twice = supportingCalculations.EMA.Strategy(single, 9).ToList();
            var ratio = single.Select((v, i) => supportingCalculations.MakeSafe(v / twice[i]));
            int k = 0;
            foreach (var value in TrendCalculators.MovingSum(ratio, dataSource.Period > 0 ? dataSource.Period : 25))
                dataSource.IndicatorColumn[k++] = value;
            return true;
        }
    }
}
