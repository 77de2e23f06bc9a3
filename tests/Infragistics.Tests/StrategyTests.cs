using System.Collections.Generic;
using System.Linq;
using Infragistics.Controls.Charts.Implementation;
using Xunit;

namespace Infragistics.Tests
{
    public class Bar
    {
        public double High { get; set; }
        public double Low { get; set; }
        public double Close { get; set; }
    }

    public class StrategyTests
    {
        private static List<Bar> Bars(params double[] closes)
        {
            return closes.Select(c => new Bar { High = c + 1, Low = c - 1, Close = c }).ToList();
        }

        [Fact]
        public void MacdIsTheShortMinusTheLongAverageOfTheTypicalPrice()
        {
            var macd = new MovingAverageConvergenceDivergenceIndicator { ShortPeriod = 2, LongPeriod = 3, HighMemberPath = "High", LowMemberPath = "Low", CloseMemberPath = "Close" };
            macd.ItemsSource = Bars(1, 2, 4);
            // typical prices 1, 2, 4; EMA(2): 1, 5/3, 29/9; EMA(3): 1, 1.5, 2.75
            Assert.Equal(new[] { 0.0, 1.0 / 6, 29.0 / 9 - 2.75 }, macd.IndicatorColumn.Select(v => System.Math.Round(v, 9)), new RoundedComparer());
        }

        [Fact]
        public void MedianPriceIsTheMiddleOfHighAndLowItemByItem()
        {
            var median = new MedianPriceIndicator { HighMemberPath = "High", LowMemberPath = "Low", CloseMemberPath = "Close" };
            median.ItemsSource = new List<Bar> { new Bar { High = 12, Low = 10 }, new Bar { High = 9, Low = 3 } };
            Assert.Equal(new[] { 11.0, 6.0 }, median.IndicatorColumn);
        }

        [Fact]
        public void DetrendedPriceOscillatorIsTheCloseLessTheAverageHalfAPeriodAndOneBack()
        {
            var dpo = new DetrendedPriceOscillatorIndicator { Period = 2, HighMemberPath = "High", LowMemberPath = "Low", CloseMemberPath = "Close" };
            dpo.ItemsSource = Bars(1, 3, 5, 9, 13);
            // period 2 looks back 2 / 2 + 1 = 2 items; SMA(2): 1, 2, 4, 7, 11
            Assert.Equal(new[] { 0.0, 0.0, 4.0, 7.0, 9.0 }, dpo.IndicatorColumn);
        }

        private class RoundedComparer : IEqualityComparer<double>
        {
            public bool Equals(double a, double b) { return System.Math.Abs(a - b) < 1e-9; }
            public int GetHashCode(double v) { return 0; }
        }
    }
}
