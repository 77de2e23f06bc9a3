/*
 * Holds a chart's default look as settable properties: brush collections for fills, outlines,
 * markers, trend lines and negative values, plus single brushes for text, crosshair and axis line,
 * and a font. PointList adds nothing to List<Point>.
 */
using System.Collections.Generic;
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts
{
	internal class DefaultPaletteInfo
	{
		public BrushCollection Brushes { get; set; }
		public BrushCollection Outlines { get; set; }
		public BrushCollection MarkerBrushes { get; set; }
		public BrushCollection MarkerOutlines { get; set; }
		public BrushCollection TrendLineBrushes { get; set; }
		public BrushCollection NegativeBrushes { get; set; }
		public BrushCollection NegativeOutlines { get; set; }
		public Brush FontBrush { get; set; }
		public Brush CrosshairBrush { get; set; }
		public FontInfo Font { get; set; }
		public Brush AxisLineBrush { get; set; }
	}

	internal class PointList : List<Point>
	{

	}
}
