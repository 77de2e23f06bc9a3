// Stand-in: Clipper of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Portable
{
    public class Clipper
    {
        public void Add(Infragistics.Portable.Point p0) { }
        public System.Collections.Generic.List<Infragistics.Portable.Point> Target { get; set; }
    }
}
