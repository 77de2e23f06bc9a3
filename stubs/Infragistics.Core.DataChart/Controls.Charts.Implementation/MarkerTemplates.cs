// Stand-in: MarkerTemplates of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class MarkerTemplates
    {
        public static Infragistics.Portable.Components.Data.DataTemplateMeasureHandler MeasureAsEightByEightConstantMarkerTemplate { get; set; }
        public static Infragistics.Portable.Components.Data.DataTemplateRenderHandler RenderCircleMarkerTemplate { get; set; }
        public static Infragistics.Portable.Components.Data.DataTemplateRenderHandler RenderDiamondMarkerTemplate { get; set; }
        public static Infragistics.Portable.Components.Data.DataTemplateRenderHandler RenderHexagonMarkerTemplate { get; set; }
        public static Infragistics.Portable.Components.Data.DataTemplateRenderHandler RenderHexagramMarkerTemplate { get; set; }
        public static Infragistics.Portable.Components.Data.DataTemplateRenderHandler RenderPentagonMarkerTemplate { get; set; }
        public static Infragistics.Portable.Components.Data.DataTemplateRenderHandler RenderPentagramMarkerTemplate { get; set; }
        public static Infragistics.Portable.Components.Data.DataTemplateRenderHandler RenderPyramidMarkerTemplate { get; set; }
        public static Infragistics.Portable.Components.Data.DataTemplateRenderHandler RenderSquareMarkerTemplate { get; set; }
        public static Infragistics.Portable.Components.Data.DataTemplateRenderHandler RenderTetragramMarkerTemplate { get; set; }
        public static Infragistics.Portable.Components.Data.DataTemplateRenderHandler RenderTriangleMarkerTemplate { get; set; }
    }
}
