/*
 * A grid cell that draws its value as text wrapped to one or two lines. The text uses the negative
 * theme color when the value is in alert and the primary text color otherwise. OnCellValueChanged
 * prepares the paint, measurer and margins, and OnDraw uses them, drawing nothing until a non-null
 * value has been prepared.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JalvoFen.Resources;
using Syncfusion.SfDataGrid;
using JalvoFen.Droid.Utilities;
using JalvoFen.Droid.Activities.ReportDetails;
using JalvoFen.Utilities;
using Android.Text;

namespace JalvoFen.Droid.UserControls
{
	public class WrappingTextCell : GridCell
	{
		Paint paint;
		SplitText split;
		TextMeasurer textMeasurer;
		GridCellValue cellValue;
		int marginLeft;
		int marginRight;
		int marginY;
		int marginX;
		Android.Graphics.Color blackColor = Android.Graphics.Color.Black;
		Android.Graphics.Color redColor = Android.Graphics.Color.Red;

		public WrappingTextCell (Android.Content.Context context)
			: base(context)
		{			
			blackColor = JalvoFen.Droid.Utilities.ColorUtil.ColorFromResource (context, Resource.Color.theme_text_color_primary);
			redColor = JalvoFen.Droid.Utilities.ColorUtil.ColorFromResource (context, Resource.Color.theme_text_color_negative);

			CanRenderUnLoad = false;
			paint = new Paint ();
			paint.Color = blackColor;
			paint.AntiAlias = true;
			paint.StrokeJoin = Paint.Join.Miter;
			paint.SetTypeface (Typeface.Default);
			paint.TextSize = Utilities.DisplayUtil.ConvertFromDipToPixels(context, 16);
		}

		public override void OnCellValueChanged ()
		{
			// CellValue is cast directly, so it must be a GridCellValue or null. A null value or
			// null text still replaces the cached cellValue, which stops OnDraw from drawing text.
			cellValue = (GridCellValue)this.DataColumn.CellValue;
			if (cellValue == null || cellValue.Value == null) {
				return;
			}
			if (cellValue.IsInAlert == true) {
				paint.Color = redColor;
			} else {
				paint.Color = blackColor;
			}
			// The measurer is rebuilt after the color change, using the same paint that draws the
			// text.
			textMeasurer = new TextMeasurer(paint);
			marginY = Utilities.DisplayUtil.ConvertFromDipToPixels (base.Context, 5);
			marginX = Utilities.DisplayUtil.ConvertFromDipToPixels (base.Context, 2);
			this.ContentDescription = cellValue.Value;

			marginLeft = Utilities.DisplayUtil.ConvertFromDipToPixels(this.Context, 4);
			marginRight = Utilities.DisplayUtil.ConvertFromDipToPixels(this.Context, 4);
		}

		protected override void UnLoad()
		{
			if (this.Parent != null)
				((this.Parent as VirtualizingCellsControl) as ViewGroup).RemoveView(this);
		}

		protected override void OnDraw (Canvas canvas)
		{
			base.OnDraw (canvas);
			// textMeasurer stays null until the first non-null value arrives, so a cell that was
			// never prepared draws nothing beyond its base.
			if (cellValue == null || cellValue.Value == null || textMeasurer == null)
				return;

			// Wrap (if needed) and draw the given text
			split = new SplitText(cellValue.Value, this.Width - marginLeft - marginRight, this.Height, 
				JalvoFen.Utilities.EllipseType.TruncatedWithEllipse, false, textMeasurer, marginX, marginY);
			// SplitText is always asked for the truncated-with-ellipsis mode, and the width it
			// gets excludes 4 dip on each side.
			if (split.NumLines == 1) {
				canvas.DrawText (split.Line1Text, split.X1 + marginLeft, split.Y1, paint);
			} else {
				canvas.DrawText (split.Line1Text, split.X1 + marginLeft, split.Y1, paint);
				canvas.DrawText (split.Line2Text, split.X2 + marginLeft, split.Y2, paint);
			}
		}
	}
}
