/*
 * Keeps a chart legend's visual rows inside a composite container and keeps them in step with the
 * hosting component container. OnContainerProvided must run first: it builds the composite
 * container from the CreateLegendContainer callback and subscribes to the host's size changes.
 * AddItemVisual turns each item into legend content through GetVisual, records it in Items under
 * the item object and inserts it at the given index. RemoveItemVisual uses that same map to find
 * the child to take out. GetScaleContext puts a rendering surface at the front of the container,
 * and later size changes resize it before the owning view is told to re-layout.
 */
using Infragistics.Portable;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using inf = Infragistics.Core.Controls.Charts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class LegendBaseViewManager
    {
        #region Members
        /// <summary>
        /// Owning legend view. Its IsDiscrete flag chooses between per-item and per-series legend
        /// content, and it is notified after each deferred resize.
        /// </summary>
        [Portable.Runtime.Weak]
        private Implementation.LegendBaseView _owner;
        #endregion

        #region Initialization

        public LegendBaseViewManager(LegendBaseView owner)
        {
            this._owner = owner;
            // Maps each added legend item object to the content made for it, so removal can find
            // the exact child to detach.
            this.Items = new Dictionary<object, CustomContent>();
        }

        public void OnContainerProvided(object container)
        {
            // The composite container is built here, and AddItemVisual, RemoveItemVisual and the
            // update notifications all call into it, so CreateLegendContainer must already be
            // assigned.
            this.Container = CreateLegendContainer();
            // A container of another type leaves ComponentContainer null. Then no size
            // subscription is made, and GetScaleContainerSize reports a zero size.
            this.ComponentContainer = container as ComponentContainer;
            if (this.ComponentContainer != null)
            {
                this.ComponentContainer.SizeChanged += new ContainerSizeChangedEventHandler(HandleSizeChanged);
            }
        }

        public void OnDetachedFromUI()
        {
        }

        public void OnAttachedToUI()
        {
        }
        #endregion
        #region Public

        protected ComponentContainer ComponentContainer
        {
            get;
            set;
        }

        /// <summary>
        /// Factory for the rendering surface that GetScaleContext inserts. It must be assigned
        /// before GetScaleContext is called.
        /// </summary>
        public CreateCustomRenderingContainerHandler CreateCustomRenderingContainer
        {
            get;
            set;
        }

        /// <summary>
        /// Factory for the composite container. OnContainerProvided invokes it, so it must be
        /// assigned before that call.
        /// </summary>
        public CreateCompositeContentHandler CreateLegendContainer
        {
            get;
            set;
        }

        #endregion Public

        #region Protected

        protected internal CompositeCustomContent Container
        {
            get;
            set;
        }

		/// <summary>
		/// In discrete mode the series supplies content for each data context. Otherwise the
		/// series' single legend content is created once and cached on the series, so later calls
		/// return that same object.
		/// </summary>
		protected virtual CustomContent GetRow(Series s, DataContext context)
		{
            if (this._owner.IsDiscrete)
            {
                return s.GetDiscreteLegendItem(context);
            }
            if (s.CurrentLegendItemContent == null)
            {
                s.CurrentLegendItemContent = s.CreateLegendItemContent();
            }
			return s.CurrentLegendItemContent;
		}

        /// <summary>
        /// Same discrete-or-cached rule as GetRow, applied to pie charts.
        /// </summary>
        protected virtual CustomContent GetPieRow(PieChartBase s, DataContext context)
        {
            if (this._owner.IsDiscrete)
            {
                return s.GetDiscreteLegendItem(context);
            }
            if (s.CurrentLegendItemContent == null)
            {
                s.CurrentLegendItemContent = s.CreateLegendItemContent();
            }
            return s.CurrentLegendItemContent;
        }

        /// <summary>
        /// Same discrete-or-cached rule as GetRow, applied to ring series.
        /// </summary>
        protected virtual CustomContent GetDoughnutRow(RingSeriesBase s, DataContext context)
        {
            if (this._owner.IsDiscrete)
            {
                return s.GetDiscreteLegendItem(context);
            }
            if (s.CurrentLegendItemContent == null)
            {
                s.CurrentLegendItemContent = s.CreateLegendItemContent();
            }
            return s.CurrentLegendItemContent;
        }

        /// <summary>
        /// Same discrete-or-cached rule as GetRow, applied to funnel charts.
        /// </summary>
        protected virtual CustomContent GetFunnelRow(XamFunnelChart s, DataContext context)
        {
            if (this._owner.IsDiscrete)
            {
                return s.GetDiscreteLegendItem(context);
            }
            if (s.CurrentLegendItemContent == null)
            {
                s.CurrentLegendItemContent = s.CreateLegendItemContent();
            }
            return s.CurrentLegendItemContent;
        }

        /// <summary>
        /// Picks the row builder from the runtime type of the context's series, testing Series
        /// first and then pie, ring and funnel charts. An item that is not a ContentControl yields
        /// null. So does a series that matches none of these types, though its template passes
        /// still run.
        /// </summary>
        protected CustomContent GetVisual(object item, int index, CompositeCustomContent container)
        {
            CustomContent child = null;
            ContentControl cc = item as ContentControl;
            if (cc != null)
            {
                DataContext context = cc.Content as DataContext;
                if (context.Series is Series)
                {
                    var s = (Series)context.Series;
                    child = this.GetRow(s, context);
                }
                else if (context.Series is PieChartBase)
                {
                    var s = (PieChartBase)context.Series;
                    child = this.GetPieRow(s, context);
                }
                else if (context.Series is RingSeriesBase)
                {
                    var s = (RingSeriesBase)context.Series;
                    child = this.GetDoughnutRow(s, context);
                }
                else if (context.Series is XamFunnelChart)
                {
                    var s = (XamFunnelChart)context.Series;
                    child = this.GetFunnelRow(s, context);
                }
                // Runs the item's template measure and render passes, passing the chosen content
                // as the pass context.
                this.UpdateLegendItem(cc, null, child);
            }
            return child;
        }

        /// <summary>
        /// Runs the item's content template as a measure pass followed by a render pass. Both are
        /// tagged with the pass ID LegendItem and share the same context. Nothing happens when the
        /// content is not a DataContext or the item has no template.
        /// </summary>
        internal void UpdateLegendItem(Portable.Components.UI.ContentControl legendItem, Portable.RenderingContext renderingContext, object context)
        {
            DataContext dc = legendItem.Content as DataContext;
            if (dc != null && legendItem.ContentTemplate != null)
            {
                DataTemplatePassInfo passInfo = new Portable.Components.Data.DataTemplatePassInfo();
                passInfo.Context = context;
                passInfo.PassID = "LegendItem";
                DataTemplateMeasureInfo measure = new Portable.Components.Data.DataTemplateMeasureInfo();
                measure.PassInfo = passInfo;
                // NaN width and height impose no size. A Measure callback may replace them, and
                // whatever values it leaves become the render pass's available size.
                measure.Width = double.NaN;
                measure.Height = double.NaN;
                measure.Data = dc;
                measure.Context = context;
                measure.RenderContext = renderingContext;
                DataTemplateRenderInfo render = new Portable.Components.Data.DataTemplateRenderInfo();
                render.PassInfo = passInfo;
                // Measure is optional. Without one, the render pass receives NaN for both
                // available dimensions.
                if (legendItem.ContentTemplate.Measure != null)
                {
                    legendItem.ContentTemplate.Measure(measure);
                }
                render.Context = context;
                render.AvailableWidth = measure.Width;
                render.AvailableHeight = measure.Height;
                render.Data = dc;
                // Rendering starts at the origin of the supplied rendering context.
                render.XPosition = 0;
                render.YPosition = 0;
                render.RenderContext = renderingContext;
                legendItem.ContentTemplate.Render(render);
            }
        }

        #endregion

        #region Private
        protected System.Collections.Generic.Dictionary<object, CustomContent> Items
        {
            get;
            set;
        }
        #endregion




        #region Internal
        internal void AddItemVisual(object item, int index)
        {
            CustomContent child = this.GetVisual(item, index, this.Container);

            // Dictionary.Add throws when the same item is already present, so an item object can
            // be added only once until it is removed.
            this.Items.Add(item, child);
            // The child goes in at the caller's index, so the container's child order follows the
            // positions the caller supplies.
            this.Container.InsertChildContentAtIndex(child, index);
        }

        internal void RefreshLegendItem(int index)
        {
        }

        internal void RemoveItemVisual(object item)
        {
            CustomContent child = null;
            // Items that were never added, or were already removed, are ignored.
            if (this.Items.TryGetValue(item, out child))
            {
                this.Container.RemoveChildContent(child);
                this.Items.Remove(item);
            }
        }

        internal void NotifyBeginUpdate()
        {
            // Opens a batch of changes on the composite container. Pair it with NotifyEndUpdate.
            this.Container.NotifyBeginUpdate();
        }

        internal void NotifyEndUpdate()
        {
            this.Container.NotifyEndUpdate();
        }

		/// <summary>
		/// Two legend contexts count as the same entry when label, series and item brush all
		/// compare equal with ==. Every stored item is scanned, so the cost grows with the number
		/// of legend items.
		/// </summary>
		internal bool ContainsContext(inf.ILegendContext dataContext)
		{
			foreach (var item in Items.Keys)
			{
				ContentControl cc = item as ContentControl;
				if (cc != null && cc.Content != null)
				{
					var iLegendC = cc.Content as inf.ILegendContext;
					if (iLegendC != null &&
						iLegendC.ItemLabel == dataContext.ItemLabel &&
						iLegendC.Series == dataContext.Series &&
						iLegendC.ItemBrush == dataContext.ItemBrush)
						return true;
				}
			}
			return false;
		}

		internal Portable.RenderingContext GetScaleContext(object container)
		{
			// Each call creates a new surface, inserts it as the first child of the composite
			// container and stores it as the surface that size changes resize and
			// DeferActionToView uses.
			CustomRenderingContainer tempContent = this.CreateCustomRenderingContainer();
			Size size = GetScaleContainerSize();
			this.Container.InsertChildContentAtIndex(tempContent, 0);
			// The size is truncated to whole pixels. For example, a 200.7 by 80.9 host gives 200.7
			// by 65.9 from GetScaleContainerSize, which becomes 200 by 65 here.
			tempContent.SetSize((int)size.Width, (int)size.Height);
			this._renderContainer = tempContent;

			return tempContent.GetRenderingContext();
		}

        /// <summary>
        /// With no component container the size is zero by zero.
        /// </summary>
        internal Size GetScaleContainerSize()
        {
            if (ComponentContainer == null)
            {
                return new Size(0, 0);
            }
            double containerWidth = this.ComponentContainer.Width;
            double containerHeight = this.ComponentContainer.Height;
            // Takes 15 units off the host height but never goes below 10. A 100-high host yields
            // 85, while a 20-high host yields 10 rather than 5.
            return new Size(containerWidth, Math.Max(10, containerHeight - 15));
        }

        /// <summary>
        /// Positions the polygon on rect, fills it with a linear gradient built from the gradient
        /// data's stops in their given order, and draws it into the scale context.
        /// </summary>
        internal void RenderGradientShape(Portable.RenderingContext scaleContext, Polygon p, GradientData CurrGradient, Rect rect)
        {
            p.CanvasLeft = rect.X;
            p.CanvasTop = rect.Y;
            p.Width = rect.Width;
            p.Height = rect.Height;
                
            LinearGradientBrush lgb = new LinearGradientBrush();
            lgb.GradientStops = new GradientStop[CurrGradient.GradientStops.Count];
            for (int i = 0; i < CurrGradient.GradientStops.Count; i++)
            {
                GradientStopData gs = CurrGradient.GradientStops[i];
                GradientStop stop = new GradientStop() { Color = gs.Brush.Color, Offset = gs.Offset };
                lgb.GradientStops[i] = stop;
            }
            // A direction from (0,0) to (0,1) makes the colour change only along the vertical
            // axis.
            lgb.UseCustomDirection = true;
            lgb.StartX = 0;
            lgb.StartY = 0;
            lgb.EndX = 0;
            lgb.EndY = 1;

            p.Fill = lgb;
            scaleContext.RenderPolygon(p);
        }
        #endregion

        /// <summary>
        /// Latest surface from GetScaleContext. It stays null until that method runs, and until
        /// then size changes only notify the owner.
        /// </summary>
        private CustomRenderingContainer _renderContainer;
        /// <summary>
        /// Defers the work through MakePending instead of acting during the event. The surface is
        /// resized to the new size truncated to integers, without the 15-unit reduction that
        /// GetScaleContainerSize applies, and the owner is then told to re-layout.
        /// </summary>
        void HandleSizeChanged(double width, double height)
        {
            ComponentContainer.MakePending(() =>
            {
                if (_renderContainer != null)
                {
                    _renderContainer.SetSize((int)width, (int)height);
                }
                _owner.OnSizeChanged();
            });
        }

        /// <summary>
        /// Hands the action to the current scale surface, so GetScaleContext must have run first.
        /// </summary>
        internal void DeferActionToView(Action actionToDefer)
        {
            _renderContainer.DeferAction(actionToDefer);
        }
    }
}
