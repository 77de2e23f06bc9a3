/*
 * Renders one data-grid cell by hand: a themed background, a border, an optional alert icon at the
 * left, and the cell text wrapped into one or two lines. OnCellValueChanged caches the column's
 * GridCellValue and its accessibility text, and OnDraw reads that cache on every draw. Paints,
 * colors and margins are set once in the constructor, with sizes converted from dip to pixels.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JalvoFen.Resources;
using Syncfusion.SfDataGrid;
using Android.Graphics;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight;
using JalvoFen.Utilities;
using JalvoFen.Droid.Utilities;
using JalvoFen.Droid.Activities.ReportDetails;

namespace JalvoFen.Droid.UserControls
{
	public class GridCellWithAlertIndicator : GridCell
	{
		Paint imagePaint;
		private Android.Content.Context context;

		Paint textPaint;
		Paint borderPaint;
		float circleCenterX;
		float circleCenterY;
		float circleRadius;
		int marginLeft;
		int marginRight;
		int marginImageLeft;
		TextMeasurer textMeasurer;
		int marginY;
		int marginX;
		Android.Graphics.Color blackColor = Android.Graphics.Color.Black;
		Android.Graphics.Color redColor = Android.Graphics.Color.Red;
		Android.Graphics.Color backColor = Android.Graphics.Color.Transparent;
		Android.Graphics.Color alertColor = Android.Graphics.Color.Red;
		Android.Graphics.Color normalColor = Android.Graphics.Color.Black;
		GridCellValue cellValue;
		SplitText split;

		public GridCellWithAlertIndicator (Android.Content.Context context)
			: base (context)
		{
			var darkTextColor = JalvoFen.Droid.Utilities.ColorUtil.ColorFromResource (context,Resource.Color.theme_text_color_primary);
			CanRenderUnLoad = false;
			this.context = context;
			imagePaint = new Paint();
			textPaint = new Paint ();
			textPaint.Color = blackColor;
			textPaint.AntiAlias = true;
			textPaint.StrokeJoin = Paint.Join.Miter;
			textPaint.SetTypeface (Typeface.DefaultBold);
			// Text is bold at 16 dip, and the TextMeasurer built below wraps this same paint, so
			// measuring matches what is drawn.
			textPaint.TextSize = Utilities.DisplayUtil.ConvertFromDipToPixels (context, 16);

			borderPaint = new Paint ();
			borderPaint.Color = JalvoFen.Droid.Utilities.ColorUtil.ColorFromResource (context, Resource.Color.theme_border_heavy);
			borderPaint.SetStyle (Paint.Style.Stroke);
			borderPaint.AntiAlias = true;
			borderPaint.StrokeJoin = Paint.Join.Miter;
			borderPaint.StrokeWidth = 2;

			backColor = JalvoFen.Droid.Utilities.ColorUtil.ColorFromResource (this.context, Resource.Color.theme_background_elevation_1);

			circleCenterX = Utilities.DisplayUtil.ConvertFromDipToPixels (this.context, 8);
			circleCenterY = this.Height / 2f;
			circleRadius = Utilities.DisplayUtil.ConvertFromDipToPixels (this.context, 4);

			alertColor = JalvoFen.Droid.Utilities.ColorUtil.ColorFromResource (this.context, Resource.Color.theme_text_color_negative);
			normalColor = JalvoFen.Droid.Utilities.ColorUtil.ColorFromResource (this.context, Resource.Color.theme_text_color_secondary);
			marginLeft = Utilities.DisplayUtil.ConvertFromDipToPixels (this.context, 16);
			marginImageLeft = Utilities.DisplayUtil.ConvertFromDipToPixels (this.context, 1);
			marginRight = Utilities.DisplayUtil.ConvertFromDipToPixels (this.context, 4);
			textMeasurer = new TextMeasurer(textPaint);
			marginY = Utilities.DisplayUtil.ConvertFromDipToPixels (this.context, 5);
			marginX = Utilities.DisplayUtil.ConvertFromDipToPixels (this.context, 2);
		}

		public override void OnCellValueChanged ()
		{
			// The cast uses as, so a value of another type leaves cellValue null and OnDraw paints
			// only the background and border.
			cellValue = this.DataColumn.CellValue as GridCellValue;
			this.ContentDescription = cellValue?.Value;
		}

		protected override void UnLoad()
		{
			// Removes the cell from its virtualizing parent when the grid unloads it.
			if (this.Parent != null)
				((this.Parent as VirtualizingCellsControl) as ViewGroup).RemoveView(this);
		}

		protected override void OnDraw (Canvas canvas)
		{
			base.OnDraw (canvas);

			// On each draw, the parent container also receives the cell text as its content
			// description.
			if (cellValue != null)
				((this.Parent as VirtualizingCellsControl) as View).ContentDescription = cellValue.Value;
			// Set the Back Color
			canvas.DrawColor (backColor);

			// Draw the border around the cell.
			Rect r = new Rect (0,0, Width, Height);
			// The border is stroked 2 pixels wide along the cell's edges.
			canvas.DrawRect (r, borderPaint);

			// The icon top sits at Height / 3.25; for a 130-pixel cell, that is 40 pixels down.
			float imageTop = this.Height / 3.25f;
			if (cellValue != null) {
				// An active alert takes precedence: the alert icon is drawn, and the
				// configured-alert icon appears only when not in alert; with neither flag set, no
				// icon is drawn.
				if (cellValue.IsInAlert == true) {
					Bitmap largeIcon = BitmapFactory.DecodeResource (context.Resources, Resource.Drawable.alert_indicator_alert);
					canvas.DrawBitmap (largeIcon, marginImageLeft, imageTop, imagePaint);
				} else if (cellValue.HasAlertConfigured == true) {
					Bitmap largeIcon = BitmapFactory.DecodeResource (context.Resources, Resource.Drawable.alert_indicator_normal);
					canvas.DrawBitmap (largeIcon, marginImageLeft, imageTop, imagePaint);
				}

				// Wrap (if needed) and draw the given text
				split = new SplitText(cellValue.Value, this.Width - marginLeft - marginRight, this.Height,
					cellValue.EllipseType, true, textMeasurer,marginX, marginY);
				// The text area excludes 16 dip on the left, where the icon sits, and 4 dip on the
				// right. SplitText reports one line or more, only the first two lines are drawn,
				// and its X offsets are shifted right by the left margin.
				if (split.NumLines == 1) {
					canvas.DrawText(split.Line1Text, split.X1 + marginLeft, split.Y1, textPaint);
				} else {
					canvas.DrawText(split.Line1Text, split.X1 + marginLeft, split.Y1, textPaint);
					canvas.DrawText(split.Line2Text, split.X2 + marginLeft, split.Y2, textPaint);
				}
			}
		}
	}
}
