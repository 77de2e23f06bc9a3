/*
 * Provides extension methods that copy path figures segment by segment, building new segment
 * objects rather than sharing the source's. Duplicate on a collection calls Duplicate on each
 * figure, and a null figure yields null. Arc, line and polyline segments are rebuilt with their
 * properties copied, and segments of any other type are left out of the copy.
 */
using System;

using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Internal;
using Infragistics.Portable.Components.UI.UITask;
using Infragistics.Core;
using Infragistics.Portable.Components.UI.Automation;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Collections;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;

namespace Infragistics.Portable
{
	internal static class PathFigureUtil
	{
		public static PathFigureCollection Duplicate(this PathFigureCollection pathFigureCollection)
		{
			var r = new PathFigureCollection();
			foreach (var pathFigure in pathFigureCollection)
			{
				r.Add(pathFigure.Duplicate());
			}

			return r;
		}

		public static PathFigure Duplicate(this PathFigure pathFigure)
		{
			if (pathFigure == null)
			{
				return null;
			}
			var ret = new PathSegmentCollection();
			foreach (var pathSegment in pathFigure.Segments)
			{
				switch (pathSegment.Type)
				{
					case PathSegmentType.Arc:
						var arcSegment = (ArcSegment)pathSegment;
						var arc = new ArcSegment();
						arc.IsLargeArc = arcSegment.IsLargeArc;
						arc.Point = arcSegment.Point;
						arc.RotationAngle = arcSegment.RotationAngle;
						arc.Size = arcSegment.Size;
						arc.SweepDirection = arcSegment.SweepDirection;

						ret.Add(arc);
						break;
					case PathSegmentType.Line:
						var lineSegment = (LineSegment)pathSegment;
						var line = new LineSegment();
						line.Point = lineSegment.Point;
						ret.Add(line);
						break;
					case PathSegmentType.PolyLine:
						var polylineSegment = (PolyLineSegment)pathSegment;
						var polyline = new PolyLineSegment();
						// Points are added one by one to the new polyline's own Points collection,
						// so the source collection is not shared.
						foreach (var pathSegment1 in polylineSegment.Points)
						{
							polyline.Points.Add(pathSegment1);
						}
						ret.Add(polyline);
						break;
				}
			}
			// The figure-level flags and start point are copied, and the rebuilt segment
			// collection takes the place of the original.
			return new PathFigure
			{
				IsClosed = pathFigure.IsClosed,
				IsFilled = pathFigure.IsFilled,
				StartPoint = pathFigure.StartPoint,
				Segments = ret
			};
		}
	}
}
