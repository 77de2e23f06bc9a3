// Stand-in: places the axes' label panels beside the plot area (left, right, top or bottom, by their location).
using System;
using System.Collections.Generic;
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
    internal static class LabelPanelArranger
    {
        /// <summary>The label location set on the axis, else its default; a vertical axis' labels go left or right only.</summary>
        internal static AxisLabelsLocation ResolveLabelLocation(AxisLabelPanelBase labelPanel)
        {
            var axis = labelPanel.Axis;
            if (axis == null)
                return AxisLabelsLocation.OutsideBottom;
            var location = axis.LabelSettings == null ? axis.GetDefaultLabelSettingsLocation() : axis.LabelSettings.Location;
            bool sideways = location == AxisLabelsLocation.OutsideLeft || location == AxisLabelsLocation.OutsideRight || location == AxisLabelsLocation.InsideLeft || location == AxisLabelsLocation.InsideRight;
            return axis.IsVertical != sideways ? axis.GetDefaultLabelSettingsLocation() : location;
        }

        /// <summary>The plot area the panels leave (their room is already taken out by the margins).</summary>
        public static Rect PreparePanels(List<AxisLabelPanelBase> panels, Rect plotArea) { return plotArea; }

        /// <summary>Gives each panel its strip beside the plot area, as wide as the margin on its side.</summary>
        public static void ArrangePanels(List<AxisLabelPanelBase> panels, LabelPanelsArrangeState state, Rect plotArea, Action<AxisLabelPanelBase, Rect> arrange)
        {
            if (plotArea.IsEmpty)
                return;
            foreach (var panel in panels)
            {
                Rect strip;
                switch (ResolveLabelLocation(panel))
                {
                    case AxisLabelsLocation.OutsideLeft: strip = new Rect(plotArea.Left - state.Left, plotArea.Top, state.Left, plotArea.Height); break;
                    case AxisLabelsLocation.OutsideRight: strip = new Rect(plotArea.Right, plotArea.Top, state.Right, plotArea.Height); break;
                    case AxisLabelsLocation.OutsideTop: strip = new Rect(plotArea.Left, plotArea.Top - state.Top, plotArea.Width, state.Top); break;
                    case AxisLabelsLocation.OutsideBottom: strip = new Rect(plotArea.Left, plotArea.Bottom, plotArea.Width, state.Bottom); break;
                    default: strip = plotArea; break;
                }
                arrange(panel, strip);
            }
        }
    }
}
