using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// The default palettes of the chart's Brushes, Outlines, MarkerBrushes and MarkerOutlines: the engine's default palette,
    /// a new collection for each chart.
    /// </summary>
    public partial class XamDataChart
    {
        private static Infragistics.Controls.Charts.DefaultPaletteInfo Palette
        {
            get { return Infragistics.Controls.Charts.Implementation.SeriesViewerViewManager.GetDefaultPalette(); }
        }

        internal Infragistics.XamarinForms.BrushCollection CreateDefaultBrushes() { return (Infragistics.XamarinForms.BrushCollection)ExternalObjectFactory.XfFromInternal(Palette.Brushes); }
        internal Infragistics.XamarinForms.BrushCollection CreateDefaultOutlines() { return (Infragistics.XamarinForms.BrushCollection)ExternalObjectFactory.XfFromInternal(Palette.Outlines); }
        internal Infragistics.XamarinForms.BrushCollection CreateDefaultMarkerBrushes() { return (Infragistics.XamarinForms.BrushCollection)ExternalObjectFactory.XfFromInternal(Palette.MarkerBrushes); }
        internal Infragistics.XamarinForms.BrushCollection CreateDefaultMarkerOutlines() { return (Infragistics.XamarinForms.BrushCollection)ExternalObjectFactory.XfFromInternal(Palette.MarkerOutlines); }
    }
}
