/*
 * Concrete scatter series whose constructor sets up its style key and three ScatterFrame instances
 * for the previous, transition and current animation states. CreateView supplies a
 * ScatterSeriesView, and once the base class reports the view as created, that view is kept in a
 * typed property.
 */
using Infragistics.Controls.Charts;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.DataVisualization;
using Infragistics.Shared;
using Infragistics.Core.FastData;
using Infragistics.Shapes;
using Infragistics.Core;

namespace Infragistics.Controls.Charts.Implementation
{
    internal sealed class ScatterSeries : ScatterBase
    {
        protected override SeriesView CreateView()
        {
            return new ScatterSeriesView(this);
        }

        protected internal override void OnViewCreated(SeriesView view)
        {
            base.OnViewCreated(view);

            // The cast holds because CreateView returns a ScatterSeriesView. Any other view type
            // would throw an InvalidCastException here.
            this.ScatterSeriesView = (ScatterSeriesView)view;
        }

        [TSSuppressSynthesizedInitializer]
        internal ScatterSeriesView ScatterSeriesView
        {
			get;
			set;
        }

        public override bool IsMarkerlessDisplayPreferred
        {
            get { return false; }
        }

        public ScatterSeries()
            : base()
        {
            this.DefaultStyleKey = typeof(ScatterSeries);

            // All three frames are ScatterFrame, so the typed casts in
            // ScatterFrame.InterpolateOverride succeed and LinePoints are blended during
            // transitions.
            this.PreviousFrame = new ScatterFrame();
            this.TransitionFrame = new ScatterFrame();
            this.CurrentFrame = new ScatterFrame();
        }

    }
}
