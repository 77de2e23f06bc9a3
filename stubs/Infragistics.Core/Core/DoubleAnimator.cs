// Stand-in: DoubleAnimator of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Core
{
    public partial class DoubleAnimator
    {
        public bool AnimationActive() { return default; }
        public void Start() { }
        public double IntervalMilliseconds { get; set; }
    }
}
