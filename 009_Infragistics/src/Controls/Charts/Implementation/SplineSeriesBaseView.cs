/*
 * Common view for spline series: it keeps a typed reference to the spline model and supplies the
 * default drop shadow, while the derived spline view owns the line geometry.
 */
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Core.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class SplineSeriesBaseView : AnchoredCategorySeriesView
    {
        [Weak]
        protected SplineSeriesBase SplineBaseModel { get; set; }

        public SplineSeriesBaseView(SplineSeriesBase model)
            : base(model)
        {
            this.SplineBaseModel = model;
        }


        protected override void ApplyDropShadowDefaultSettings()
        {
            Color dropShadowColor = new Color();
            dropShadowColor.ColorString = "rgba(95,95,95,0.5)";
            this.Model.ShadowColor = dropShadowColor;

            // Spline shadow uses blur 3 and an offset of (1, 4), with the half-transparent grey
            // shared with the area and point views.
            this.Model.ShadowBlur = 3;
            this.Model.ShadowOffsetX = 1;
            this.Model.ShadowOffsetY = 4;
            this.Model.UseSingleShadow = false; // to make it round when outside the plot area need a poiont per series
        }
    }
}
