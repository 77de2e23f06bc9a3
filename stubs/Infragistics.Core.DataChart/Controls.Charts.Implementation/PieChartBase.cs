// Stand-in: PieChartBase of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class PieChartBase : Infragistics.Portable.Components.UI.Control
    {
        /// <summary>Made by the platform layer, which knows how legend content is shown there.</summary>
        internal Infragistics.Portable.CreateCustomContentHandler CreateLegendItemContent { get; set; }
        public Infragistics.Portable.Point GetContainerOffsets() { return default; }
        internal Infragistics.Controls.Charts.Implementation.DiscreteLegendBadgeInformation GetDiscreteLegendBadgeInfo(Infragistics.Controls.Charts.Implementation.PieSliceDataContext context) { return default; }
        internal Infragistics.Portable.CustomContent GetDiscreteLegendItem(Infragistics.Controls.Charts.Implementation.DataContext context) { return default; }
        internal Infragistics.Portable.FontInfo GetFontInfo() { return default; }
        public void ItemMouseLeft(Infragistics.Controls.Charts.Implementation.Slice activeSlice, Infragistics.Controls.Charts.Implementation.MouseEventArgs args) { }
        public void ItemMouseMoved(Infragistics.Controls.Charts.Implementation.Slice activeSlice, Infragistics.Controls.Charts.Implementation.MouseEventArgs args) { }
        public bool LabelClicked(object slice, Infragistics.Controls.Charts.Implementation.MouseButtonEventArgs args) { return default; }
        public void OnSizeUpdated() { }
        public void RenderChart() { }
        public void SliceClicked(Infragistics.Controls.Charts.Implementation.Slice slice, Infragistics.Controls.Charts.Implementation.MouseButtonEventArgs args) { }
        internal virtual Infragistics.Controls.Charts.Implementation.PieChartBaseView CreateView() { return default; }
        internal virtual void OnViewCreated(Infragistics.Controls.Charts.Implementation.PieChartBaseView view) { }
        public double ActualPixelScalingRatio { get; set; }
        public bool AllowSliceSelection { get; set; }
        internal Infragistics.Portable.BrushCollection Brushes { get; set; }
        internal Infragistics.Portable.CustomContent CurrentLegendItemContent { get; set; }
        public Type DefaultStyleKey { get; set; }
        internal Infragistics.Portable.Graphics.Media.Brush FontBrush { get; set; }
        public bool IsSurfaceInteractionDisabled { get; set; }
        public string LabelMemberPath { get; set; }
        internal Infragistics.Portable.Components.UI.Style LeaderLineStyle { get; set; }
        internal LeaderLineType LeaderLineType { get; set; }
        public LegendBase Legend { get; set; }
        public Infragistics.Portable.Components.Data.DataTemplate LegendItemBadgeTemplate { get; set; }
        public Infragistics.Portable.Components.Data.DataTemplate LegendItemTemplate { get; set; }
        public Infragistics.Portable.Components.UI.Style OthersCategoryStyle { get; set; }
        internal Infragistics.Portable.BrushCollection Outlines { get; set; }
        internal Infragistics.Portable.Components.UI.Style SelectedStyle { get; set; }
        internal Infragistics.Portable.FontInfo TextStyle { get; set; }
        public void SelectSlice(Infragistics.Controls.Charts.Implementation.Slice slice, bool p1) { }
    }
}
