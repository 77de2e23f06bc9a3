/*
 * Draws one callout as a leader line, a bordered rectangle and a text block placed at
 * CanvasLeft/CanvasTop. GetSize asks the owning CalloutLayerView to measure the text, stores that
 * measurement on the text block and adds the padding. Changing Content or TargetPoint re-measures
 * and passes the size to CalloutViewHelper.UpdateLeader, which reshapes the line and returns the
 * margin that offsets the box. Render draws the line at the callout origin and the box and text
 * shifted by that margin. The brush and thickness properties read and write the underlying shapes
 * directly.
 */
using Infragistics.Portable;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class CalloutView
	{
		private CalloutLayerView _owner;
        private TextBlock _text;
        private Rectangle _border;
        private Line _line;
        /// <summary>
        /// Offset of the box from the callout origin, as returned by UpdateLeader.
        /// </summary>
        private Thickness _margin;
        private Point _targetPoint = new Point(0, 0);
        private Thickness _padding = new Thickness(0);
        private DataContext _context;
        public CalloutView(CalloutLayerView owner)
		{
            this._line = new Line();
            this._line.IsHitTestVisible = false;
            // Default leader: opaque black, 2 units thick and excluded from hit testing.
            this._line.Stroke = new Infragistics.Portable.Graphics.Media.Brush { Color = Color.FromArgb(255, 0, 0, 0) };
            this._line.StrokeThickness = 2;

            this._text = new TextBlock();
            this._border = new Rectangle();
            // The border has no stroke until CalloutStrokeThickness sets one.
            this._border.StrokeThickness = 0;
            this._owner = owner;
            this.Visibility = Portable.Components.UI.Visibility.Visible;
		}
        public Portable.Components.UI.Visibility Visibility
        {
            get;
            set;
        }
        public void Render(RenderingContext context)
        {
            // The outer Save/Restore scopes the move to the callout origin. The inner pair scopes
            // the margin offset, so the line is drawn unshifted while the box and text move.
            context.Save();
            context.Translate(this.CanvasLeft, this.CanvasTop);
            TranslateTransform t = new TranslateTransform();
            t.X = this._margin.Left;
            t.Y = this._margin.Top;
            this._border.RenderTransform = t;
            context.RenderLine(_line);
            context.Save();
            // The box size is the text's ActualWidth and ActualHeight, as last set by GetSize,
            // plus padding; for example, 40×12 text with padding 4 on every side gives a 48×20
            // box.
            this._border.Width = _text.ActualWidth + _padding.Left + _padding.Right;
            this._border.Height = _text.ActualHeight + _padding.Top + _padding.Bottom;
            context.ApplyTransform(this._border.RenderTransform);
            context.RenderRectangle(_border);
            // The text sits inside the box at the padding offset, relative to the shifted box
            // origin.
            _text.CanvasTop = _padding.Top;
            _text.CanvasLeft = _padding.Left;
            context.RenderTextBlock(_text);
            context.Restore();
            context.Restore();
        }

        public Point TargetPoint
        {
            get
            {
                return _targetPoint;
            }
            set
            {
                // Only a changed point re-measures and reshapes the leader; the measured size does
                // not depend on the point.
                if (this._targetPoint.X != value.X || this._targetPoint.Y != value.Y)
                {
                    var size = GetSize();
                    var h = size.Height;
                    var w = size.Width;
                    this._targetPoint = value;
                    var margin = CalloutViewHelper.UpdateLeader(this.TargetPoint, w, h, this._line);
                    this._margin = margin;
                }
            }
        }

        public Infragistics.Portable.Graphics.Media.Brush CalloutTextColor
        {
            get
            {
                return _text.Fill;
            }
            set
            {
                _text.Fill = value;
            }
        }
        public Infragistics.Portable.Graphics.Media.Brush CalloutOutline
        {
            get
            {
                return _border.Stroke;
            }
            set
            {
                _border.Stroke = value;
            }
        }
        public Infragistics.Portable.Graphics.Media.Brush CalloutLeaderBrush
        {
            get
            {
                return _line.Stroke;
            }
            set
            {
                this._line.Stroke = value;
            }
        }
        public Infragistics.Portable.Graphics.Media.Brush CalloutBackground
        {
            get
            {
                return _border.Fill;
            }
            set
            {
                _border.Fill = value;
            }
        }
        public double CalloutStrokeThickness
        {
            get
            {
                return _border.StrokeThickness;
            }
            set
            {
                _border.StrokeThickness = value;
            }
        }
        public Thickness CalloutPadding
        {
            get
            {
                return this._padding;
            }
            // Setting padding alone does not update the leader or margin; that waits for the next
            // Content or TargetPoint change.
            set
            {
                this._padding = value;
            }
        }

        public object Content
        {
            get
            {
                // Returns the text string, not the object that was assigned.
                return _text.Text;
            }
            set
            {
                // Null becomes empty text and other values use ToString; the leader is recomputed
                // even when the text is unchanged.
                if (value == null)
                {
                    this._text.Text = "";
                }
                else
                {
                    this._text.Text = value.ToString();
                }
                var size = GetSize();
                var h = size.Height;
                var w = size.Width;

                var margin = CalloutViewHelper.UpdateLeader(this.TargetPoint, w, h, this._line);
                this._margin = margin;

            }
        }

        public double CanvasLeft
        {
            get;
            set;
        }

        public double CanvasTop
        {
            get;
            set;
        }

        public Size GetSize()
        {
            // Storing the measured size on the text block is what Render relies on for the box.
            // The returned size includes padding.
            var size = _owner.MeasureText(_text);
            this._text.ActualWidth = size.Width;
            this._text.ActualHeight = size.Height;
            return new Size(size.Width + _padding.Left + _padding.Right, size.Height + _padding.Top + _padding.Bottom);
        }

        public void SetContext(Series series, CalloutAnnotationWrapper wrapper, object context)
        {
            // One DataContext is created and reused, so each call overwrites Series and Item on
            // the same object; the label receives it only when the wrapper has one.
            if (this._context == null)
                this._context = new DataContext();
            this._context.Series = series;
            this._context.Item = context;
            if (wrapper.Label != null)
                wrapper.Label.Data = this._context;
        }

        public void Export(CalloutLayer layer, Infragistics.Portable.FontInfo font, object svd)
        {
            // Hands the origin, margin offset, shapes and font to the layer's visual data manager
            // under the callout resource names.
            var resourceNames = new string[] { "Main", "Callout" };
            layer.SeriesVisualDataManager.ExportCalloutData(
                this.CanvasLeft, this.CanvasTop, 
                this._margin.Left, this._margin.Top, 
                svd, this._border, this._text, 
                font, this._line, "callout", 
                resourceNames);
        }
    }
}
