// Stand-in: what the engine hands to a data template's measure, render and pass handlers.
using System;

namespace Infragistics.Portable.Components.Data
{
    public class DataTemplatePassInfo
    {
        public object Context { get; set; }
        public string PassID { get; set; }
        public bool IsHitTestRender { get; set; }
        public double ViewportLeft { get; set; }
        public double ViewportTop { get; set; }
        public double ViewportWidth { get; set; }
        public double ViewportHeight { get; set; }
    }

    public class DataTemplateMeasureInfo
    {
        public object Context { get; set; }
        public object Data { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool IsConstant { get; set; }
        public DataTemplatePassInfo PassInfo { get; set; }
        public object RenderContext { get; set; }
    }

    public class DataTemplateRenderInfo
    {
        public object Context { get; set; }
        public object Data { get; set; }
        public double AvailableWidth { get; set; }
        public double AvailableHeight { get; set; }
        public double XPosition { get; set; }
        public double YPosition { get; set; }
        public bool IsHitTestRender { get; set; }
        public DataTemplatePassInfo PassInfo { get; set; }
        public object RenderContext { get; set; }
    }
}
