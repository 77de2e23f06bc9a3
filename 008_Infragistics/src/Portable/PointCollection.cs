using Infragistics.Portable.Runtime;
using System.Collections.Generic;

namespace Infragistics.Portable
{
    [InlineItemAccess]
    internal class PointCollection : System.Collections.Generic.List<Point>
    {
        public PointCollection()
            : base()
        { }

        public PointCollection(System.Collections.Generic.List<Point> source_)
            : base()
        {
            // Copies the source's points in order, so later changes to source_ don't show here. A
            // null source throws.
            this.InsertRange(0, source_);
        }
    }
}
