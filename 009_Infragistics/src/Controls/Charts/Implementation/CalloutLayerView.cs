/*
 * Renders and exports callout boxes for a callout layer, on top of the annotation layer view. A
 * HashPool keyed by CalloutAnnotationWrapper supplies CalloutView objects. Creating a view adds it
 * to VisibleCallouts, activating and deactivating toggle its Visibility, and destroying removes it
 * from the list. Rendering and export walk VisibleCallouts and handle only views whose Visibility
 * is Visible. The class also measures callout text with the layer or viewer font and supplies
 * default brushes for callouts.
 */
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Components.UI.Controls;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class CalloutLayerView : AnnotationLayerView
    {
        /// <summary>
        /// Height of the most recently measured font; NaN until MeasureText first runs.
        /// </summary>
        private double _currentFontHeight = double.NaN;
        public CalloutLayerView(CalloutLayer model)
            : base(model)
        {
            this.CalloutModel = model;
            VisibleCallouts = new List<CalloutView>();
        }
        [Weak]
        protected CalloutLayer CalloutModel { get; set; }
        /// <summary>
        /// Holds every view the pool created, visible or collapsed; an entry leaves only through
        /// CalloutDestroy.
        /// </summary>
        List<CalloutView> VisibleCallouts { get; set; }
        public override void OnInit()
        {
            base.OnInit();
            // The pool is built here rather than in the constructor, so CalloutPool is null until
            // OnInit has run.
            this.CalloutPool = new HashPool<CalloutAnnotationWrapper, CalloutView>()
            {
                Create = this.CalloutCreate,
                Activate = this.CalloutActivate,
                Disactivate = this.CalloutDisactivate,
                Destroy = this.CalloutDestroy,
            };
        }
        private CalloutView CalloutCreate()
        {
            var newView = new CalloutView(this);
            this.VisibleCallouts.Add(newView);
            return newView;
        }
        private void CalloutActivate(CalloutView Callout)
        {
            Callout.Visibility = Visibility.Visible;
        }

        private void CalloutDisactivate(CalloutView Callout)
        {
            Callout.Visibility = Visibility.Collapsed;
        }

        private void CalloutDestroy(CalloutView Callout)
        {
            this.VisibleCallouts.Remove(Callout);
        }
        internal HashPool<CalloutAnnotationWrapper, CalloutView> CalloutPool { get; set; }
        /// <summary>
        /// A null brush is returned as is; any other brush is lightened by 0.1 through BrushUtil.
        /// </summary>
        public Brush GetLightenedBrush(Brush brush)
        {
            if (brush == null)
            {
                return brush;
            }
            return BrushUtil.GetLightened(brush, 0.1);
        }

        protected override void RenderOverride(RenderingContext context, bool isHitContext)
        {
            base.RenderOverride(context, isHitContext);
            context.SetFontInfo(GetFont());
            // Callouts are drawn only in the rendering pass and are skipped for the hit-test
            // context.
            if (context.ShouldRender && !isHitContext)
            {
                for (int i = 0; i < this.VisibleCallouts.Count; i++)
                {
                    var callout = this.VisibleCallouts[i];
                    if (callout.Visibility == Visibility.Visible)
                        callout.Render(context);
                }
            }
        }
        protected Infragistics.Portable.FontInfo GetFont()
        {
            // The layer's own font takes precedence over the viewer's font.
            if (this.CalloutModel.FontInfo != null)
                return this.CalloutModel.FontInfo;
            return this.Model.SeriesViewer.GetFontInfo();
        }

        protected internal override void ExportViewShapes(object svd)
        {
            base.ExportViewShapes(svd);
            for (int i = 0; i < this.VisibleCallouts.Count; i++)
            {
                var callout = this.VisibleCallouts[i];
                if (callout.Visibility == Visibility.Visible)
                    callout.Export(this.CalloutModel, this.GetFont(), svd);
            }
        }
        public Size MeasureText(TextBlock text)
        {
            // The height and width are measured per text with the layer's own font, else the
            // viewer's, so later font changes alter the measured size.
            _currentFontHeight = FontUtil.GetCurrentFontHeight(this.GetFont());
            // The context font is set before measuring, so width and height come from the same
            // font.
            this.Context.SetFontInfo(this.GetFont());
            var width = this.Context.MeasureTextWidth(text.Text);
            return new Size(width, _currentFontHeight);
        }
        CalloutView _testView;
        /// <summary>
        /// Sizes content with one reused view that is built outside the pool, so it never joins
        /// VisibleCallouts. Content is reset afterwards, which leaves the view holding empty text.
        /// </summary>
        public Size GetSizeForContent(object content, Thickness calloutPadding)
        {
            if (this._testView == null)
            {
                this._testView = new CalloutView(this);
            }
            _testView.Content = content;
            _testView.CalloutPadding = calloutPadding;
            var result = _testView.GetSize();
            _testView.Content = null;
            return result;
        }

        public Core.Controls.IExecutionContext GetExecutionContext()
        {
            return new Core.Controls.CoreExecutionContext();
        }

        internal void SetCalloutPosition(CalloutView callout, double x, double y)
        {
            callout.CanvasLeft = x;
            callout.CanvasTop = y;
        }

        internal void UpdateContext(CalloutView callout, CalloutAnnotationWrapper wrapper, object v)
        {
            callout.SetContext(this.Model, wrapper, v);
        }

        internal Brush GetDefaultCalloutBackground(Series s)
        {
            // With a series, the series brush is lightened; without one, the layer's ActualBrush
            // is used unlightened.
            return (s != null) ? this.GetLightenedBrush(s.ActualBrush) : this.Model.ActualBrush;
        }
        internal Brush GetDefaultCalloutTextColor()
        {
            // Returns a new opaque white brush on each call; the outline default below is the
            // same.
            return new Brush { Color = Color.FromArgb(255, 255, 255, 255) };
        }

        internal Brush GetDefaultCalloutOutline()
        {
            return new Brush { Color = Color.FromArgb(255, 255, 255, 255) };
        }

        internal Brush GetDefaultCalloutLeaderBrush(Series s)
        {
            // The leader follows the same rule as the default background.
            return (s != null) ? this.GetLightenedBrush(s.ActualBrush) : this.Model.ActualBrush;
        }
    }
}
