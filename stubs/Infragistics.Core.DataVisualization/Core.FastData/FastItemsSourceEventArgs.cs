// Stand-in: FastItemsSourceEventArgs, written from its callers in the engine (no engine code of its own here).
using System;

namespace Infragistics.Core.FastData
{
    public class FastItemsSourceEventArgs : EventArgs
    {
        public Infragistics.Core.FastData.FastItemsSourceEventAction Action { get; set; }
        public int Count { get; set; }
        public int Position { get; set; }
        public string PropertyName { get; set; }
    }
}
