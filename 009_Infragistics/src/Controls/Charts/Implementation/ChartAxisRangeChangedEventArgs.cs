/*
 * Carries one axis range change: the viewer and axis involved, plus the minimum and maximum values
 * before and after the change.
 */
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal class ChartAxisRangeChangedEventArgs : EventArgs
    {
        public ChartAxisRangeChangedEventArgs(SeriesViewer chart, Axis axis, double oldMinimumValue, double minimumValue, double oldMaximumValue, double maximumValue)
        {
            this.Chart = chart;
            this.Axis = axis;

            this.OldMinimumValue = oldMinimumValue;
            this.MinimumValue = minimumValue;
            this.OldMaximumValue = oldMaximumValue;
            this.MaximumValue = maximumValue;
        }

        /// <summary>
        /// Chart and Axis stay publicly settable, while the four range values can only be set
        /// through the constructor.
        /// </summary>
        public SeriesViewer Chart { get; set; }
        public Axis Axis { get; set; }
        public Double OldMinimumValue { get; private set; }
        public Double MinimumValue { get; private set; }
        public Double OldMaximumValue { get; private set; }
        public Double MaximumValue { get; private set; }
    }
}
