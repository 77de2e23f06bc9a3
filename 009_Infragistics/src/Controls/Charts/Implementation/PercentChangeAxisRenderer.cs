/*
 * Numeric axis renderer that appends a percent sign to default labels, and returns the base label
 * unchanged when the rendering parameters carry a Label setting.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    internal class PercentChangeAxisRenderer : NumericAxisRenderer
    {
        public PercentChangeAxisRenderer(AxisLabelManager labelManager)
            : base(labelManager)
        {
        }


        protected internal override object GetLabel(AxisRenderingParametersBase renderingParams, double unscaledValue, int index, double interval)
        {
            object label = base.GetLabel(renderingParams, unscaledValue, index, interval);

            if (renderingParams.Label == null)
            {
                label = label + "%";
            }

            return label;
        }
    }
}
