// Stand-in: the chart engine's annotation layers (crosshair, callouts, highlights, tooltips): a series that draws over
// the others from the pointer position and the other series, in animation frames that it prepares and interpolates.
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Core.FastData;
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>Whether a layer's content needs to be prepared again.</summary>
    internal class AnnotationContentInfo
    {
        public bool IsDirty { get; set; } = true;
    }

    internal abstract partial class AnnotationLayer : Series
    {

        protected AnnotationLayer()
        {
            this.ContentInfo = new AnnotationContentInfo();
            this.CurrentPosition = new Point(double.NaN, double.NaN);
        }

        public override bool IsAnnotationLayer { get { return true; } }
        public override bool IsUsableInLegend { get { return false; } set { } }
        internal AnnotationContentInfo ContentInfo { get; private set; }
        /// <summary>The pointer position (in world units) that the layer annotates; NaN when there is none.</summary>
        public Point CurrentPosition { get; set; }
        public bool UseIndex { get; set; }
        internal Frame PreviousFrame { get; set; }
        internal Frame CurrentFrame { get; set; }
        internal Frame TransitionFrame { get; set; }
        public Type DefaultStyleKey { get; set; }

        protected override SeriesView CreateView() { return new AnnotationLayerView(this); }
        internal new AnnotationLayerView View { get { return (AnnotationLayerView)base.View; } }
        internal Rect Viewport { get { return this.View == null ? Rect.Empty : this.View.Viewport; } }

        public Brush GetBrush() { return this.ActualBrush; }
        public Brush GetOutline() { return this.ActualOutline; }

        /// <summary>The series the layer annotates: the chart's other series that are shown and not annotation layers.</summary>
        protected virtual bool IsSeriesValid(Series series)
        {
            return series != null && series != this && !series.IsAnnotationLayer && series.Visibility == Infragistics.Portable.Components.UI.Visibility.Visible;
        }

        /// <summary>Whether the series has an item under the current position, and that item's place in the viewport.</summary>
        public Tuple<bool, Point> GetCategoryPosition(Series series)
        {
            if (double.IsNaN(this.CurrentPosition.X) || series == null)
                return Tuple.Create(false, new Point(double.NaN, double.NaN));
            var point = series.GetSeriesValuePosition(this.CurrentPosition, !this.UseIndex, true);
            return Tuple.Create(!double.IsNaN(point.X) && !double.IsNaN(point.Y), point);
        }

        public IFastItemColumn<object> RegisterObjectColumn(string memberPath)
        {
            return this.FastItemsSource == null || string.IsNullOrEmpty(memberPath) ? null : this.FastItemsSource.RegisterColumnObject(memberPath);
        }

        public virtual object GetItemValue(object item, string memberPathName) { return Implementation.FastItemsSource.ReadPath(item, this.ResolveMemberPath(memberPathName)); }
        public object GetItemValueByMemberPath(object item, string memberPathName, string memberPath) { return Implementation.FastItemsSource.ReadPath(item, memberPath); }

        public string ResolveMemberPath(string memberPathName)
        {
            var property = this.GetType().GetProperty(memberPathName);
            return property == null ? memberPathName : property.GetValue(this) as string;
        }

        public override void RenderSeries(bool doAnimation)
        {
            base.RenderSeries(doAnimation);
            if (this.View == null || this.SeriesViewer == null)
                return;
            this.ContentInfo.IsDirty = true;
            if (this.RequiresPrepare() && this.CurrentFrame != null)
                this.PrepareFrame(this.CurrentFrame, this.View);
            if (this.CurrentFrame != null)
                this.RenderFrame(this.CurrentFrame, this.View);
            this.ContentInfo.IsDirty = false;
        }

        protected virtual bool RequiresPrepare() { return true; }
        internal virtual bool ShouldAnimate(bool animate) { return false; }
        protected virtual void PrepareFrame(Frame frame, SeriesView view) { }
        protected virtual void RenderFrame(Frame frame, SeriesView view) { }
        protected internal virtual void OnBeforeContentRefresh() { }
        protected virtual void OnDependentSeriesRender(Series series, bool animate) { }
        protected virtual void OnDependentAxisRender(Axis axis, bool animate) { }
        public override DataContext GetHitDataContext(Point position, bool isFinger) { return null; }
    }

    internal partial class ItemToolTipLayer : AnnotationLayer { }
    internal partial class CategoryToolTipLayer : AnnotationLayer { }
    internal partial class FinalValueLayer : AnnotationLayer { }
}
