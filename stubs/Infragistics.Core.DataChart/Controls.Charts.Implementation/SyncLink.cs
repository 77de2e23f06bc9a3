// Stand-in: the link between the charts of one sync channel.
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class SyncLink
    {
        public List<SeriesViewer> Charts { get; } = new List<SeriesViewer>();
        public string SyncChannel { get; set; }
    }
}
