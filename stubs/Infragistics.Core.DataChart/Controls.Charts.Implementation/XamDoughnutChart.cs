// Stand-in: XamDoughnutChart of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class XamDoughnutChart : Infragistics.Portable.Components.UI.Control, Infragistics.Core.Controls.Charts.ILegendOwner
    {
        public bool IsSurfaceInteractionDisabled { get; set; }
        internal Infragistics.Portable.Components.UI.Style SelectedStyle { get; set; }
    }
}
