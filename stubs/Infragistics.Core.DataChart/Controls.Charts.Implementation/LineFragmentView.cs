// Stand-in: the view of a stacked line layer: its two lines and the band between them.
using System;
using Infragistics.Portable.Graphics.Shapes;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class LineFragmentView : AnchoredCategorySeriesView
    {
        internal LineFragmentView(LineFragment model) : base(model) { }
        internal Path polygon01 = new Path();
        internal Path polyline0 = new Path();
        internal Path polyline1 = new Path();

        public void ClearLine()
        {
            this.polygon01.Data = null;
            this.polyline0.Data = null;
            this.polyline1.Data = null;
            this.MakeDirty();
        }
    }
}
