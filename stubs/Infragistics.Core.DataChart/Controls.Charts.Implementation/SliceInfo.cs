// Stand-in: SliceInfo of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class SliceInfo
    {
        public SliceAppearance Slice { get; set; }
    }
}
