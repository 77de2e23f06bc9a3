using System.Collections.Generic;
using Infragistics.Portable;

namespace Infragistics.Portable
{
	internal class PolygonUtil
	{
		/// <summary>
		/// Even-odd ray casting toward +X. A null list, or one with fewer than 3 points, always
		/// returns false.
		/// </summary>
		public static bool PolygonContainsPoint(IList<Point> points, Point pt)
		{
			if (points == null)
			{
				return false;
			}

			int sides = points.Count;
			if (sides < 3)
			{
				return false;
			}

			bool inside = false;

			// j trails i, so every edge, including last-to-first, is tested. The Y test excludes
			// horizontal edges, so the division never has a zero denominator.
			for (int i = 0, j = sides - 1; i < sides; j = i++)
			{
				if ((points[i].Y > pt.Y) != (points[j].Y > pt.Y) &&
                    (pt.X < (points[j].X - points[i].X) * (pt.Y - points[i].Y) / (points[j].Y - points[i].Y) + points[i].X))
				{
					inside = !inside;
				}
			}

			return inside;
		}
	}
}
