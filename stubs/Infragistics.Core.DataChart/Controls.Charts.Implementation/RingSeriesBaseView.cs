// Stand-in: the view of a doughnut chart's ring series: its default palette, container and legend badge.
using System;
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class RingSeriesBaseView
    {
        internal RingSeriesBaseView(RingSeriesBase model) { this.Model = model; }

        [Infragistics.Portable.Runtime.Weak]
        internal RingSeriesBase Model { get; private set; }
        internal object Container { get; private set; }

        public void OnInit() { }
        public void ClearView() { }
        public void ProvideContainer(object container) { this.Container = container; }
        /// <summary>Made by the platform layer, which knows how a badge is drawn there.</summary>
        internal CreateCustomRenderingContainerHandler CreateLegendBadgeContainer { get; set; }

        /// <summary>The chart's default palette.</summary>
        public void GetDefaultStyle(object target, out BrushCollection brushes, out BrushCollection outlines, out Brush fontBrush, out FontInfo font)
        {
            var palette = SeriesViewerViewManager.GetDefaultPalette();
            brushes = palette.Brushes;
            outlines = palette.Outlines;
            fontBrush = palette.FontBrush;
            font = palette.Font;
        }
    }
}
