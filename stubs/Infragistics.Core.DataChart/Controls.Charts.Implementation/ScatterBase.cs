// Stand-in: ScatterBase of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class ScatterBase : MarkerSeries
    {
        protected virtual Infragistics.Controls.Charts.Implementation.SeriesView CreateView() { return default; }
        public virtual bool IsMarkerlessDisplayPreferred { get { return default; } }
        protected internal virtual void OnViewCreated(Infragistics.Controls.Charts.Implementation.SeriesView view) { }
        internal Infragistics.Controls.Charts.Implementation.ScatterFrame CurrentFrame { get; set; }
        public Type DefaultStyleKey { get; set; }
        internal Infragistics.Controls.Charts.Implementation.ScatterFrame PreviousFrame { get; set; }
        internal Infragistics.Controls.Charts.Implementation.ScatterFrame TransitionFrame { get; set; }
    }
}
