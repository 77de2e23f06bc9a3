// Stand-in: BrushCollectionUtil of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class BrushCollectionUtil
    {
        internal static Infragistics.Portable.BrushCollection From(System.Collections.ObjectModel.ObservableCollection<Infragistics.Portable.Graphics.Media.Color> p0) { var brushes = new Infragistics.Portable.BrushCollection(); foreach (var color in p0) brushes.Add(new Infragistics.Portable.Graphics.Media.Brush { Color = color }); return brushes; }
    }
}
