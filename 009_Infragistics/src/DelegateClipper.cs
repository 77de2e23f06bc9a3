/*
 * Samples count points from the x and y index functions, then feeds them in order to the given
 * Clipper while its Target is a new list, and clears Target afterwards. That list backs the X, Y
 * and Count members, so Count may differ from the count passed in.
 */
using System;
using Infragistics.Portable;
using System.Collections.Generic;

internal class DelegateClipper
{
    public DelegateClipper(Func<int, double> x, Func<int, double> y, int count, Clipper clipper)
    {
        var points = new List<Point>();
        foreach (var ii in EnumerableRange(0, count))
        {
            points.Add(new Point(x(ii),y(ii)));
        }
        
        Points = new List<Point>();

        // An index at or past the end of the list gives NaN instead of throwing.
        X = (ii) => (Points.Count > ii)? Points[ii].X : double.NaN;
        Y = (ii) => (Points.Count > ii) ? Points[ii].Y : double.NaN;

        clipper.Target = Points;
        foreach (var pt in points)
        {
            clipper.Add(pt);
        }
        // Clearing Target leaves the clipper holding no reference to this instance's list.
        clipper.Target = null;
    }

    private List<Point> Points { get; set; }

    public Func<int, double> X { get; private set; }

    public Func<int, double> Y { get; private set; }

    public int Count
    {
        get
        {
            return this.Points.Count;
        }
    }

    private static IEnumerable<int> EnumerableRange(int start, int count)
    {
        for (int ii = start; ii < start + count; ii++)
        {
            yield return ii;
        }
    }    
}
