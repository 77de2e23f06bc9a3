using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Default palette and fonts from the view manager; SetDefaultBrushes copies them into the
	/// model only where the model's values are null.
	/// </summary>
	internal class PieChartStyleInfo
	{
		public Infragistics.Portable.BrushCollection Brushes { get; set; }
		public Infragistics.Portable.BrushCollection Outlines { get; set; }
		public Infragistics.Portable.Graphics.Media.Brush InnerFontBrush { get; set; }
		public Infragistics.Portable.Graphics.Media.Brush OuterFontBrush { get; set; }
		public Infragistics.Portable.FontInfo Font { get; set; }

		public Infragistics.Portable.Graphics.Media.Brush SelectedBrush { get; set; }
		public Infragistics.Portable.Graphics.Media.Brush SelectedOutlineBrush { get; set; }
		public double SelectedOutlineThickness { get; set; }
		public double SelectedOpacity { get; set; }
	}
}
