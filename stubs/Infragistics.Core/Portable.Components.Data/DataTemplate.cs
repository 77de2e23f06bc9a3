// Stand-in: the engine's data template: the measure/render callbacks a view calls for custom content.
namespace Infragistics.Portable.Components.Data
{
    public class DataTemplate
    {
        public DataTemplateMeasureHandler Measure { get; set; }
        public DataTemplateRenderHandler Render { get; set; }
        public DataTemplatePassHandler PassStarting { get; set; }
        public DataTemplatePassHandler PassCompleted { get; set; }
    }
}
