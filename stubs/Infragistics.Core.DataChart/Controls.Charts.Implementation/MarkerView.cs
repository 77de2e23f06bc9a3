// Stand-in: the markers a series' view shows.
using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class MarkerView
    {
        internal List<Marker> Markers { get; } = new List<Marker>();

        public void DoToAllMarkers(Action<Marker> action)
        {
            foreach (var marker in this.Markers)
                action(marker);
        }
    }
}
