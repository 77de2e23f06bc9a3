/*
 * Draws grid column headers with an alert dot above the title, and supplies the renderer that
 * creates these header views. The renderer takes the grid view model from a hosting
 * ReportDetailsActivity when it creates a view. On each initialize or update, it copies the
 * matching report column's alert flags into the header, and OnDraw reads them to pick the dot
 * color.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using JalvoFen.Interfaces;
using JalvoFen.ViewModel;
using Syncfusion.SfDataGrid;
using System;

namespace JalvoFen.Droid.UserControls
{
	public class GridHeaderCellWithAlertIndicator : TextView
	{
		Paint circlePaint;
		private float circleRadius = 10;
		private float circleCentreVertical = 25;

		private Context context;
		Paint textPaint;
		int marginLeft;
		int marginRight;
		int marginTop;
		JalvoFen.Droid.Utilities.TextMeasurer textMeasurer;
		int marginY;
		int marginX;

		// Colors
		private Android.Graphics.Color blackColor = Android.Graphics.Color.Black;
		private Android.Graphics.Color alertColor = Android.Graphics.Color.Red;
		private Android.Graphics.Color normalColor = Android.Graphics.Color.Black;

		public GridHeaderCellWithAlertIndicator (Context context)
			: base (context)
		{
			this.context = context;
			blackColor = JalvoFen.Droid.Utilities.ColorUtil.ColorFromResource(context, Resource.Color.theme_text_color_primary);
			circleRadius = Utilities.DisplayUtil.ConvertFromDipToPixels (this.context, 4);
			// The dot has a radius of 4 dip and is centred 10 dip from the top, replacing the
			// pixel defaults in the field initializers.
			circleCentreVertical = Utilities.DisplayUtil.ConvertFromDipToPixels (this.context, 10);

			circlePaint = new Paint (PaintFlags.AntiAlias | PaintFlags.DevKernText);
			circlePaint.SetStyle (Android.Graphics.Paint.Style.FillAndStroke);
			circlePaint.AntiAlias = true;
			circlePaint.StrokeJoin = Android.Graphics.Paint.Join.Miter;

			textPaint = new Paint ();
			textPaint.Color = blackColor;
			textPaint.AntiAlias = true;
			textPaint.StrokeJoin = Android.Graphics.Paint.Join.Miter;
			textPaint.SetTypeface (Typeface.Default);
			textPaint.TextSize = Utilities.DisplayUtil.ConvertFromDipToPixels (context, 16);

			marginLeft = Utilities.DisplayUtil.ConvertFromDipToPixels (base.Context, 4);
			marginRight = Utilities.DisplayUtil.ConvertFromDipToPixels (base.Context, 4);
			// marginTop reserves 16 dip at the top for the dot; the vertical text offsets in
			// OnDraw depend on it.
			marginTop = Utilities.DisplayUtil.ConvertFromDipToPixels (base.Context, 16);

			textMeasurer = new Utilities.TextMeasurer (textPaint);
			marginY = Utilities.DisplayUtil.ConvertFromDipToPixels (this.context, 5);
			marginX = Utilities.DisplayUtil.ConvertFromDipToPixels (this.context, 2);

			alertColor = JalvoFen.Droid.Utilities.ColorUtil.ColorFromResource(this.context, Resource.Color.theme_text_color_negative);
			normalColor = JalvoFen.Droid.Utilities.ColorUtil.ColorFromResource(this.context, Resource.Color.theme_text_color_secondary);
		}

		public bool IsInAlert { get; set; }
		public bool HasAlertConfigured { get; set; }

		protected override void OnDraw (Android.Graphics.Canvas canvas)
		{
			// check if this is the selectionColumn
			if (this.Text.Equals ("Selection")) {
				// A header titled exactly Selection draws nothing at all, since this override
				// never calls base.OnDraw.
				return;
			}

			// The dot is drawn in the negative theme color when in alert and in the secondary
			// color when an alert is only configured; otherwise no dot appears. It is centred
			// horizontally at half the width.
			if (this.IsInAlert) {
				circlePaint.Color = alertColor;
				canvas.DrawCircle ((float) (this.Width * 0.5), circleCentreVertical, circleRadius, this.circlePaint);
			} else if (this.HasAlertConfigured) {
				circlePaint.Color = normalColor;
				canvas.DrawCircle ((float) (this.Width * 0.5), circleCentreVertical, circleRadius, this.circlePaint);
			}

			JalvoFen.Utilities.SplitText split = new JalvoFen.Utilities.SplitText(this.Text, 
				this.Width - marginLeft - marginRight, this.Height - marginTop, JalvoFen.Utilities.EllipseType.TruncatedWithEllipse, false, textMeasurer, marginX, marginY);

			// A single line is lowered by half the top margin and two lines by the full margin;
			// with marginTop at 16 dip, a single line moves 8 dip down.
			if (split.NumLines == 1) {
				canvas.DrawText(split.Line1Text, split.X1 + marginLeft, split.Y1 + marginTop/2, textPaint);
			} else {
				canvas.DrawText(split.Line1Text, split.X1 + marginLeft, split.Y1 + marginTop, textPaint);
				canvas.DrawText(split.Line2Text, split.X2 + marginLeft, split.Y2 + marginTop, textPaint);
			}
		}

		protected override void Dispose (bool disposing)
		{	
			circlePaint = null;
			base.Dispose (disposing);
		}
	}

	public class GridHeaderWithIndicatorCellRenderer : GridHeaderCellRenderer
	{
		private GridViewViewModel gridViewViewModel;

		public override void OnInitializeDisplayView (DataColumnBase dataColumn, Android.Views.View view)
		{
			base.OnInitializeDisplayView (dataColumn, view);
			EvaluateAlertStatus (dataColumn, view);
		}

		public override void OnUpdateDisplayValue (DataColumnBase dataColumn, Android.Views.View view)
		{
			base.OnUpdateDisplayValue (dataColumn, view);
			EvaluateAlertStatus (dataColumn, view);
		}

		protected override Android.Views.View OnCreateDisplayUIView ()
		{
			// Only a ReportDetailsActivity context supplies the view model; under any other
			// context it stays null and headers show no dot.
			var activity = this.Context as JalvoFen.Droid.Activities.ReportDetails.ReportDetailsActivity;
			if (activity != null) {
				gridViewViewModel = activity.GridViewViewModel;
			}
			return new GridHeaderCellWithAlertIndicator (this.Context);
		}

		private void EvaluateAlertStatus (DataColumnBase dataColumn, Android.Views.View view) {
			int col = dataColumn.ColumnIndex;
			var gridHeader = view as GridHeaderCellWithAlertIndicator;
			if (gridHeader == null) {
				return;
			}

			// Flags are reset first so a header never keeps values from an earlier evaluation;
			// columns 0 and 1, and the case with no view model, end here with no dot.
			gridHeader.IsInAlert = false;
			gridHeader.HasAlertConfigured = false;
			if (gridViewViewModel != null) {
				// Column index 2 maps to the left column header, and later indices map to Columns
				// offset by three; for example, column 5 reads Columns[2].
				if (col == 2) {
					// left column header
					gridHeader.IsInAlert = gridViewViewModel.ReportData.LeftColumnHeader.IsInAlert;
					gridHeader.HasAlertConfigured = gridViewViewModel.ReportData.LeftColumnHeader.HasAlertConfigured;
				} else if (col > 2) {
					gridHeader.IsInAlert = gridViewViewModel.ReportData.Columns[col - 3].IsInAlert;
					gridHeader.HasAlertConfigured = gridViewViewModel.ReportData.Columns[col - 3].HasAlertConfigured;
				}
				
			}
		}

	}
}
