/*
 * Places ISmartPlaceable items one at a time, choosing for each the candidate position whose
 * bounds overlap least with the rectangles already placed. Placed bounds build up in a list for
 * the placer's lifetime, so call order decides priority and earlier items keep their spots.
 * Candidates outside a non-empty Bounds are skipped. An item with no fitting candidate, or with
 * overlap above Overlap, gets opacity 0 and is not recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Runtime;
using Infragistics.Core;

namespace Infragistics.Portable
{
	internal class SmartPlacer
	{
		private List<Rect> placed = new List<Rect>();

		public SmartPlacer()
		{
			this.Bounds = Rect.Empty;
			this.Overlap = 0.3;
			this.Fade = 2;
		}

		public Rect Bounds
		{
			get;set;
		}

		public double Overlap
		{
			get;set;
		}

		public double Fade
		{
			get;set;
		}

		public void Place([SwiftMutableParameter] ISmartPlaceable smartPlaceable)
		{
			if (smartPlaceable == null)
			{
				return;
			}

			var best = double.MaxValue;
			Rect bestBounds = Rect.Empty;
			SmartPosition bestPosition = SmartPosition.CenterBottom;
			bool found = false;
			foreach (var smartPosition in smartPlaceable.GetSmartPositions())
			{
				var smartBounds = smartPlaceable.GetSmartBounds(smartPosition);
				if (this.Bounds.IsEmpty || this.Bounds.Contains(smartBounds))
				{
					double sum = 0;
					foreach (var p in placed)
					{
						sum += RectUtil.IntersectionArea(smartBounds, p);
					}
					// The first candidate with zero overlap wins at once, so the order returned by
					// GetSmartPositions matters.
					if (sum == 0)
					{
						best = sum;
						bestPosition = smartPosition;
						bestBounds = smartBounds;
						found = true;
						break;
					}
					if (sum < best)
					{
						best = sum;
						bestPosition = smartPosition;
						bestBounds = smartBounds;
						found = true;
					}
				}
			}

			double ratio = 0;
			if (found)
			{
				// ratio is the overlapped share of the chosen bounds, summed over all placed
				// rectangles.
				ratio = best / RectUtil.GetArea(bestBounds);
			}
			if (!found || ratio > this.Overlap)
			{
				smartPlaceable.Opacity = 0;
				return;
			}

			if (best > 0)
			{
				// Opacity fades with overlap. For example, ratio 0.2 with Fade 2 gives (1 - 0.2)²
				// = 0.64.
				smartPlaceable.Opacity = Math.Pow(1 - MathUtil.Clamp(0, ratio, 1), this.Fade);
			}
			else
			{
				smartPlaceable.Opacity = 1;
			}

			smartPlaceable.SmartPosition = bestPosition;
			placed.Add(bestBounds);
		}
	}
}
