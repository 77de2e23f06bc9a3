using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

#nullable enable

using Infragistics.Core.Controls.Charts;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Runtime;

using Brush = Infragistics.Portable.Graphics.Media.Brush;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>
    /// Draws waterfall columns as pooled rectangles.
    /// </summary>
    internal class WaterfallSeriesView : AnchoredCategorySeriesView
    {
        /// <inheritdoc />
        public override void OnInit()
        {
            base.OnInit();
            // The list must exist before the pool creates its first column, because ColumnCreate
            // adds to it.
            this.VisibleColumns = new List<Rectangle>();
            
            if (!this.IsThumbnailView)
            {
                // A resolution of 4 device-independent units, converted to pixels.
                this.Model.Resolution = DeviceUtils.ToPixelUnits(4);

                // Negative columns get a red fill and outline by default, except in thumbnail
                // views.
                WaterfallModel.NegativeBrush = new Infragistics.Portable.Graphics.Media.Brush() { Fill = "#C62828" };
                WaterfallModel.NegativeOutline = new Infragistics.Portable.Graphics.Media.Brush() { Fill = "#C62828" };

                this.Model.DefaultLegendItemBadgeTemplateType = StandardLegendBadges.Waterfall;
            }
        }

        /// <summary>
        /// Gets or sets the waterfall series model for this view.
        /// </summary>
        [Weak]
        protected WaterfallSeries WaterfallModel { get; set; }

        /// <summary>
        /// A Rectangle representing the hit area for a single column.
        /// </summary>
        private Rectangle _hitItem = new Rectangle();


        /// <summary>
        /// Initializes a new instance of the <see cref="WaterfallSeriesView"/> class.
        /// </summary>
        /// <param name="model">The model for this instance.</param>
        public WaterfallSeriesView(WaterfallSeries model) : base(model)
        {
            this.WaterfallModel = model;
            this.Columns = new Pool<Rectangle>
            {
                Create = this.ColumnCreate,
                Activate = this.ColumnActivate,
                Disactivate = this.ColumnDisactivate,
                Destroy = this.ColumnDestroy
            };
        }

        /// <summary>
        /// Every rectangle the pool creates is tracked here and starts collapsed, so VisibleColumns
        /// also holds inactive columns.
        /// </summary>
        internal Rectangle ColumnCreate()
        {
            Rectangle newColumn = new Rectangle();
            this.VisibleColumns.Add(newColumn);
            newColumn.Visibility = Visibility.Collapsed;
            return newColumn;
        }
        /// <summary>
        /// The Rectangle shapes visible in this instance of <see cref="WaterfallSeriesView"/>.
        /// </summary>
        protected List<Rectangle> VisibleColumns { get; set; }

        /// <summary>
        /// Called when the specified item is activated.
        /// </summary>
        internal void ColumnActivate(Rectangle column)
        {
            column.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Called when the specified item is disactivated.
        /// </summary>
        internal void ColumnDisactivate(Rectangle column)
        {
            column.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Called when the specified item is destroyed.
        /// </summary>
        internal void ColumnDestroy(Rectangle column)
        {
            // Destroyed columns leave the list, which shifts the indices of later entries.
            this.VisibleColumns.Remove(column);
        }

        /// <summary>
        /// Set the X,Y location of a Rectangle shape within the visible chart area.
        /// </summary>
        internal void PositionRectangle(Rectangle column, double left, double top)
        {
            // The view is marked dirty only when the position really changes, so unchanged columns
            // cause no redraw.
            bool updated = false;
            if (column.CanvasTop != top)
            {
                updated = true;
                column.CanvasTop = top;
            }
            if (column.CanvasLeft != left)
            {
                updated = true;
                column.CanvasLeft = left;
            }

            if (updated)
            {
                this.MakeDirty();
            }
        }

        /// <summary>
        /// Indexes VisibleColumns in creation order, which is not the pool's active order.
        /// </summary>
        protected override object GetItem(int index)
        {
            return this.VisibleColumns[index];
        }

        /// <summary>
        /// One shared rectangle is reused for every hit item. The returned object is overwritten by
        /// the next call.
        /// </summary>
        protected override object GetHitItem(int index)
        {
            Rectangle item = this.VisibleColumns[index];
            this._hitItem.Visibility = item.Visibility;
            this._hitItem.CanvasLeft = item.CanvasLeft;
            this._hitItem.CanvasTop = item.CanvasTop;
            this._hitItem.Width = item.Width;
            this._hitItem.Height = item.Height;
            Brush hitBrush = this.GetHitBrush(index);
            this._hitItem.Fill = hitBrush;
            this._hitItem.Stroke = hitBrush;
            // The hit outline is three units wider than the series thickness.
            this._hitItem.StrokeThickness = this.Model.Thickness + 3d;
            return this._hitItem;
        }

        protected override void RenderOverride(RenderingContext context, bool isHitContext)
        {
            base.RenderOverride(context, isHitContext);
            if (context.ShouldRender)
            {
                // Walks every created rectangle, including collapsed ones.
                for (int i = 0; i < this.VisibleColumns.Count; i++)
                {
                    Rectangle column = (Rectangle)this.GetCurrentItem(i, isHitContext);
                    this.SetupItemAppearance(column, i, isHitContext);

                    context.RenderRectangle(column);
                }
            }
        }

        internal Pool<Rectangle> Columns { get; private set; }

        /// <inheritdoc />
        protected internal override void ExportViewShapes(object? svd)
        {
            base.ExportViewShapes(svd);

            // Now prepare and export our columns...
            int itemIndex = 0;

            var sorted = new List<Rectangle>();
            // Only active columns are exported. They are sorted left to right so that "column0",
            // "column1" and so on follow x order.
            foreach (var rect in this.Columns.Active)
            {
                sorted.Add(rect);
            }
            sorted.Sort((c1, c2) => c1.CanvasLeft < c2.CanvasLeft ? -1 : c1.CanvasLeft > c2.CanvasLeft ? 1 : 0);

            foreach (Rectangle column in sorted)
            {
                string columnType = "Negative";
                // A column counts as positive only when its fill is the series' actual brush; any
                // other fill is exported as negative.
                if (column.Fill == this.Model.ActualBrush)
                {
                    columnType = "Positive";
                }

                this.Model.SeriesVisualDataManager.ExportRectangleData(svd, column, "column" + itemIndex, new[] { "Main", columnType });
                itemIndex++;
            }
        }

        /// <summary>
        /// Gets the column bounding box that shows the visible column in the index position.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>
        /// Returns the rect of the column in the index position.
        /// </returns>
        public Portable.Rect GetColumnBoundingBox(int index)
        {
            // Indexes the pool, not VisibleColumns, so the same index can refer to a different
            // rectangle than in GetItem.
            Rectangle column = this.Columns[index];
            return new Portable.Rect(column.CanvasLeft, column.CanvasTop, column.Width, column.Height);
        }

        /// <summary>
        /// Gets the column bounding box that shows the visible column in the index position.
        /// </summary>
        /// <param name="rect">The column.</param>
        /// <returns>
        /// Returns the rect of the given column.
        /// </returns>
        public Portable.Rect GetColumnBoundingBoxFromColumn(Rectangle rect)
        {
            return new Portable.Rect(rect.CanvasLeft, rect.CanvasTop, rect.Width, rect.Height);
        }
    }
}
