using System;
using System.Diagnostics;

namespace JalvoFen
{
    /// <summary>
    /// The debugger shows the time in round-trip "o" format next to Y.
    /// </summary>
    [DebuggerDisplay("{DebugDisplay}")]
    public class DataPoint
    {
        /// <summary>
        /// The short X text is used for Pareto labels; the long X text is used for bar and time
        /// charts.
        /// </summary>
        public string XShortValue { get; set; }
        public string XLongValue { get; set; }
        public DateTime XTimeValue { get; set; }
        public double YValue { get; set; }
        public string YFormattedValue { get; set; }

        /// <summary>
        /// The lowest and highest value of the interval the point stands for (classic reports
        /// that carry min and max values).
        /// </summary>
        public double YMinValue { get; set; }
        public string YMinFormattedValue { get; set; }
        public double YMaxValue { get; set; }
        public string YMaxFormattedValue { get; set; }
        
        private string DebugDisplay
        {
            get => string.Format("X: {0:o}, Y: {1}", XTimeValue, YValue);
        }
    }
}
