/*
 * Draws a funnel chart into a host container in response to rendering messages, and reports user
 * input back as interaction messages. A service provider supplies two channels. Rendering messages
 * arrive through MessageReceived and are dispatched by type through MessageHandler to the handlers
 * registered in the constructor. Mouse and viewport events go out on InteractionMessages, which is
 * connected to the provider's interaction channel. A container must be provided through a
 * "Container" property message before anything is drawn; it supplies three rendering contexts, the
 * event proxy and the size that becomes the viewport. The view also measures label text with its
 * cached fonts to answer the controller's label width and size questions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Portable.Components;
using Infragistics.Portable.Graphics.MeasurementServices;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Graphics.Transforms;
using Infragistics.Portable.Graphics.UI;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Services;
using Infragistics.Portable;
using Infragistics.Controls.Charts.Messaging.Implementation;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.DataSources;
using Infragistics.Portable.Graphics.Specialized;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Graphics.Effects;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using System.Runtime.CompilerServices;
using Infragistics.Portable.DataSources.Implementation;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>
    /// Acts as both the outer-label width decider and the funnel-label size decider, and announces
    /// itself as each one on the interaction channel when constructed.
    /// </summary>
    internal class XamFunnelView : IOuterLabelWidthDecider,IFunnelLabelSizeDecider
    {
        /// <summary>
        /// Routes each incoming rendering message to the handler registered for its exact message
        /// type in the constructor.
        /// </summary>
        internal MessageHandler MessageHandler;

        /// <summary>
        /// A provider of services provided by the controller.
        /// </summary>
        [Weak]
        ServiceProvider _serviceProvider;

        /// <summary>
        /// Forwards the pointer leaving the canvas to the interaction channel; the position is not
        /// used.
        /// </summary>
        private void CanvasMouseLeave(Point p)
        {
            this.InteractionMessages.SendMessage(new MouseLeaveMessage());
        }

        internal void InitializeScalingRatio(XamFunnelChart model)
        {

        }
        /// <summary>
        /// Sends the pointer position on the interaction channel; the onMouseMove and isFinger
        /// flags are not passed on.
        /// </summary>
        private void CanvasMouseMove(Point p, bool onMouseMove, bool isFinger)
        {
            MouseMoveMessage msg = new MouseMoveMessage();
            msg.Position = p;

            this.InteractionMessages.SendMessage(msg);
        }

        /// <summary>
        /// Builds a button-down message from the canvas position and the proxy's current button and
        /// modifier state, so the controller can tell right from left presses.
        /// </summary>
        private void CanvasMouseDown(Point p)
        {
            MouseButtonMessage msg = new MouseButtonMessage();
            msg.Position = p;
            msg.Action = MouseButtonAction.Down;
            // Any press that the proxy does not report as a right-button press is sent as a left
            // press.
            msg.Type = EventProxy.RightButton ? MouseButtonType.Right : MouseButtonType.Left;
            msg.Modifiers = EventProxy.CurrentModifiers;
            InteractionMessages.SendMessage(msg);
        }

        /// <summary>
        /// Mirrors CanvasMouseDown with the Up action, reading the button and modifiers from the
        /// proxy at release time.
        /// </summary>
        private void CanvasMouseUp(Point p)
        {
            MouseButtonMessage msg = new MouseButtonMessage();
            msg.Position = p;
            msg.Action = MouseButtonAction.Up;
            msg.Type = EventProxy.RightButton ? MouseButtonType.Right : MouseButtonType.Left;
            msg.Modifiers = EventProxy.CurrentModifiers;
            InteractionMessages.SendMessage(msg);
        }

        /// <summary>
        /// Gets or sets a delegate which may be called to create additional container objects for separate rendering operations beyond the one provided initially.
        /// </summary>
        public CreateCustomRenderingContainerHandler CreateCustomRenderingContainer { get; set; }

        /// <summary>
        /// Gets or sets a delegate which may be called to create additional containers for separate and possibly simultaneous rendering of individual legend badges.
        /// </summary>
        public CreateCustomRenderingContainerHandler CreateLegendBadgeContainer { get; set; }


        internal ComponentContainer Container
        {
            get
            {
                return this._container;
            }
            set
            {
                this._container = value;
            }
        }

        public XamFunnelChart XamFunnelChart { get; set; }

        /// <summary>
        /// Erases the whole viewport on all three contexts. Nothing is cleared until both a main
        /// context and a viewport exist, that is, until a container has been provided and
        /// ContainerResized has run.
        /// </summary>
        private void ClearMessageReceived(Message m)
        {
            Rect viewport = Viewport;
            RenderingContext context = MainContext;
            if (context == null || viewport == null)
            {
                return;
            }

            double x = viewport.Left;
            double y = viewport.Top;
            double width = viewport.Width;
            double height = viewport.Height;

            context.ClearRectangle(x, y, width, height);

            context = BackgroundContext;
            if (null != context)
                context.ClearRectangle(x, y, width, height);

            context = LabelContext;
            if (null != context)
                context.ClearRectangle(x, y, width, height);

            // Invalidation asks the container to show the cleared surfaces.
            if (null != Container)
                Container.Invalidate();
        }

        /// <summary>
        /// Horizontal space reserved for left-side and right-side label panels; slices and inner
        /// labels are shifted right by _leftWidth, and outer labels are placed _rightWidth in from
        /// the right edge.
        /// </summary>
        double _leftWidth;
        double _rightWidth;

        /// <summary>
        /// Only the "LeftPanel" and "RightPanel" area IDs are stored; any other area ID is ignored,
        /// and a later message for the same panel overwrites the earlier width.
        /// </summary>
        private void SetAreaSizeMessageReceived(Message m)
        {
            double width = ((SetAreaSizeMessage)m).Width;
            string areaID = ((SetAreaSizeMessage)m).AreaID;
            if (areaID == "LeftPanel")
                _leftWidth = width;
            if (areaID == "RightPanel")
                _rightWidth = width;
        }

        /// <summary>
        /// Draws one slice polygon on the main context and, if the slice has one, its centred inner
        /// label. Every slice point is translated by the left panel width plus the slice offset;
        /// for example, a point at X=10 with _leftWidth 50 and Offset.X 5 is drawn at X=65.
        /// </summary>
        private void RenderSliceMessageReceived(Message m)
        {
            SliceAppearance slice = ((RenderSliceMessage)m).Slice;
            RenderingContext context = this.MainContext;
            // Scaling is pushed before drawing and must be popped by RestoreContextAfterRendering
            // at the end of this method, so that Save and Restore stay paired.
            PrepareContextForRendering(context);
            Polygon poly = new Polygon();
            PointCollection points = new PointCollection();
            for (int i = 0; i < slice.Points.Count; i++)
            {
                Point point = slice.Points[i];
                points.Add(
                    new Point(point.X + _leftWidth + slice.Offset.X, point.Y + slice.Offset.Y));
            }
            poly.Points = points;
            poly.StrokeThickness = ((RenderSliceMessage)m).OutlineThickness;
            poly.Opacity = slice.Opacity;
            poly.Fill = slice.Fill;
            // A thickness below 1 strokes with the fill brush, so thin outlines blend into the
            // slice instead of showing a separate colour.
            poly.Stroke =
                ((RenderSliceMessage)m).OutlineThickness < 1 ? 
                slice.Fill : slice.Outline;
            // After a style is applied, the resolved fill, stroke, thickness and opacity are
            // written back into the slice, so the slice's appearance reflects what was actually
            // drawn.
            if (slice.Style != null)
            {
                context.ApplyStyle(poly, slice.Style);
                slice.Fill = poly.Fill;
                slice.Outline = poly.Stroke;
                slice.OutlineThickness = poly.StrokeThickness;
                slice.Opacity = poly.Opacity;
            }
            context.RenderPolygon(poly);
            slice.OutlineThickness = poly.StrokeThickness;
            if (slice.HasInnerLabel)
            {
                TextBlock text = new TextBlock();
                // The inner-label brush is created only on first use, unless a "LabelTextColor"
                // property message has already supplied one.
                if (FontSliceBrush == null)
                {
                    FontSliceBrush = new Brush();
                    FontSliceBrush.Fill = "#000000";
                }

                text.Fill = FontSliceBrush;
                context.SetFontInfo(GetFont(true));
                string textToRend = slice.InnerLabel.ToString();
                double width = context.MeasureTextWidth(textToRend);
                double height = GetFontHeight(true);
                text.Text = textToRend;
                // The label is centred on InnerLabelPosition with the same shift as the polygon;
                // for example, position X 100, width 40 and _leftWidth 50 give CanvasLeft 130 when
                // the offset is zero.
                text.CanvasTop = slice.InnerLabelPosition.Y + slice.Offset.Y - height / 2;
                text.CanvasLeft = slice.InnerLabelPosition.X + _leftWidth + slice.Offset.X - width / 2;

                // The measured label rectangle is stored on the slice so later code can know where
                // the text landed.
                slice.InnerLabelBounds = new Rect(text.CanvasLeft, text.CanvasTop, width, height);
                slice.Visibility = text.Visibility;
                context.RenderTextBlock(text);

                if (null != this.Container)
                    this.Container.Invalidate();
            }

            if (null != this.Container)
                this.Container.Invalidate();

            this.RestoreContextAfterRendering(context);
        }

        /// <summary>
        /// Draws one outer label on the label context. The label is vertically centred on the
        /// message's Y position, and its left edge sits where the right panel begins.
        /// </summary>
        private void RenderOuterLabelMessageReceived(Message m)
        {
            double xPos = 0;
            // With a right panel width of 120 in a 500-wide viewport the label starts at X 380;
            // when no right panel width has been set the label starts at X 0.
            if (_rightWidth > 0)
                xPos = Viewport.Width - _rightWidth;
            RenderOuterLabelMessage orm = (RenderOuterLabelMessage)m;
            RenderingContext context = this.LabelContext;
            PrepareContextForRendering(context);
            TextBlock text = new TextBlock();
            text.Text = orm.Label.ToString();
            context.SetFontInfo(GetFont(false));
            // The outer-label brush is created only on first use, unless an "OuterLabelTextColor"
            // property message has already set it.
            if (FontBrush == null)
            {
                FontBrush = new Brush();
                FontBrush.Fill = "#000000";
            }
            text.Fill = FontBrush;
            double height = GetFontHeight(false);
            double yPos = orm.Position.Y - height / 2;
            double width = context.MeasureTextBlockWidth(text);
            text.CanvasLeft = xPos;
            text.CanvasTop = yPos;
            // The measured bounds are recorded on the slice that owns the label, so its outer
            // label's on-screen rectangle is known after drawing.
            orm.SliceInfo.Slice.OuterLabelBounds = new Rect(xPos, yPos, width, height);
            context.RenderTextBlock(text);
            this.RestoreContextAfterRendering(context);
        }

        /// <summary>
        /// Stores the tooltip text carried by the message; the value must be a string or the cast
        /// throws.
        /// </summary>
        private void TooltipValueChangedMessageReceived(Message m)
        {
            _tooltip = (string)((TooltipValueChangedMessage)m).Value;
        }

        private void TooltipUpdateMessageReceived(Message m)
        {
            DoTooltip((TooltipUpdateMessage)m);
        }

        private void ClearTooltipMessageReceived(Message m)
        {
            DoTooltip(null);
        }

        private string _tooltip;
        private void DoTooltip(TooltipUpdateMessage m)
        {
        }

        /// <summary>
        /// Applies controller property changes that the view cares about; property names not listed
        /// in the switch are ignored.
        /// </summary>
        private void PropertyChangedMessageReceived(Message message)
        {
            PropertyChangedMessage m = (PropertyChangedMessage)message;

            switch (m.PropertyName)
            {
                case "Container":
                    // A null value tears the container down, and any other value must be a
                    // ComponentContainer.
                    this.OnContainerProvided(m.NewValue);
                    break;

                case "TextStyle":
                    // Replaces the outer-label font. The cached height in FontHeight is kept as
                    // is.
                    _font = ((FontInfo)m.NewValue);
                    break;

                case "OuterLabelTextColor":
                    FontBrush = (Brush)m.NewValue;
                    break;

                case "LabelTextColor":
                    FontSliceBrush = (Brush)m.NewValue;
                    break;

                // Requires a container to have been provided, since the new ratio is written
                // straight onto it.
                case "ActualPixelScalingRatio":

                    //sync the container ratio
                    this.Container.PixelScalingRatio = (Double)m.NewValue;
                    break;
                default:
                    break;
            }



        }


        /// <summary>
        /// Setting the provider rewires the rendering and interaction channels from the old
        /// provider to the new one.
        /// </summary>
        internal ServiceProvider ServiceProvider
        {
            get
            {
                return this._serviceProvider;
            }
            set
            {
                ServiceProvider old = this._serviceProvider;
                this._serviceProvider = value;

                this.OnServiceProviderChanged(old, this._serviceProvider);
            }
        }

        #region view contract

        /// <summary>
        /// Set by ContainerResized to the container's full size, with its origin at zero.
        /// </summary>
        Rect Viewport;
        #region Container

        ComponentContainer _container;

        /// <summary>
        /// Three contexts taken from the same container: background, slices and labels. Clearing
        /// wipes all three, and text measuring uses the label context.
        /// </summary>
        RenderingContext BackgroundContext;
        RenderingContext MainContext;
        RenderingContext LabelContext;

        /// <summary>
        /// Defers work to the container; a container must already be provided.
        /// </summary>
        public void QueueWork(Action work)
        {
            this._container.MakePending(work);
        }

        /// <summary>
        /// Called only from the "Container" property message; a null value releases the proxy and
        /// contexts, and any other value wires up a new container.
        /// </summary>
        private void OnContainerProvided(object theContainer)
        {
            if (theContainer == null)
            {
                if (this.EventProxy != null)
                    this.EventProxy.Destroy();
                this.Container = null;

                this.BackgroundContext = this.MainContext = null;
                this.LabelContext = null;

                this.EventProxy = null;

            }
            else
            {

                this._container = (ComponentContainer)theContainer;
                // Size changes of the container recompute the viewport through ContainerResized.
                this._container.SizeChanged += new ContainerSizeChangedEventHandler(_container_SizeChanged);

                this.BackgroundContext = this._container.GetRenderingContext(false);
                this.MainContext = this._container.GetRenderingContext(false);
                this.LabelContext = this._container.GetRenderingContext(false);

                // Canvas pointer events from the proxy are turned into interaction messages by the
                // Canvas* handlers.
                this.EventProxy = _container.GetEventProxy();
                EventProxy.OnMouseOver += CanvasMouseMove;
                EventProxy.OnMouseLeave += CanvasMouseLeave;
                EventProxy.OnMouseDown += CanvasMouseDown;
                EventProxy.OnMouseUp += CanvasMouseUp;

                // Sets the viewport immediately so clearing and outer-label placement work before
                // any resize happens.
                this.ContainerResized();

            }


        }

        void _container_SizeChanged(double width, double height)
        {
            ContainerResized();
        }

        #endregion //Container

        #region Truncate

        internal double GetDefOutline()
        {
            return 1;
        }

        FontInfo _font;
        FontInfo FontSlice;

        /// <summary>
        /// Returns the inner font when inner is true, otherwise the outer font. When the requested
        /// font is unset, the outer font is used; if that is also unset, the container's font is
        /// loaded and assigned to both fields.
        /// </summary>
        internal FontInfo GetFont(bool inner)
        {
            FontInfo fi;

            fi = inner
                ? FontSlice
                : _font;

            if (fi == null)
                if (_font == null)
                {
                    _font =
                        fi = FontSlice =
                        FontUtil.GetFont(Container);

                    return _font;
                } else
                    return _font;

            return fi;
        }

        /// <summary>
        /// A negative value means the height has not been measured yet.
        /// </summary>
        double FontHeight = -1;
        double FontSliceHeight = -1;

        /// <summary>
        /// Measures each font's height once and caches it in FontHeight or FontSliceHeight.
        /// </summary>
        internal double GetFontHeight(bool inner)
        {
            double h = inner ? FontSliceHeight : FontHeight;

            if (h < 0)
            {
                h = FontUtil.GetCurrentFontHeight(GetFont(inner));
                if (inner)
                    FontSliceHeight = h;
                else
                    FontHeight = h;
            }

            return h;
        }

        Brush FontBrush;
        Brush FontSliceBrush;

        EventProxy EventProxy;

        BrushCollection fillBrushes;
        BrushCollection lineBrushes;

        /// <summary>
        /// Builds the fill and outline collections together on first call, so one null check on
        /// fillBrushes covers both; back selects fills, otherwise outlines are returned.
        /// </summary>
        internal BrushCollection GetDefBrushes(bool back)
        {
            if (fillBrushes != null)
                return back ? fillBrushes : lineBrushes;

            fillBrushes = GetDefaultBrushes();
            lineBrushes = GetDefaultOutlines();
            return back ? fillBrushes : lineBrushes;
        }

        /// <summary>
        /// Returns a new collection on every call, so callers may change it without affecting other
        /// callers.
        /// </summary>
        internal static BrushCollection GetDefaultBrushes()
        {
            BrushCollection brushCollection = new BrushCollection();
            brushCollection.Add(new Brush() { Fill = "#7446B9" });
            brushCollection.Add(new Brush() { Fill = "#9FB328" });
            brushCollection.Add(new Brush() { Fill = "#F96232" });
            brushCollection.Add(new Brush() { Fill = "#2E9CA6" });
            brushCollection.Add(new Brush() { Fill = "#DC3F76" });
            brushCollection.Add(new Brush() { Fill = "#FF9800" });
            brushCollection.Add(new Brush() { Fill = "#3F51B5" });
            brushCollection.Add(new Brush() { Fill = "#439C47" });
            brushCollection.Add(new Brush() { Fill = "#795548" });
            brushCollection.Add(new Brush() { Fill = "#9A9A9A" });
            return brushCollection;
        }

        internal static BrushCollection GetDefaultOutlines()
        {
            BrushCollection brushCollection = new BrushCollection();
            brushCollection.Add(new Brush() { Fill = "#7446B9" });
            brushCollection.Add(new Brush() { Fill = "#9FB328" });
            brushCollection.Add(new Brush() { Fill = "#F96232" });
            brushCollection.Add(new Brush() { Fill = "#2E9CA6" });
            brushCollection.Add(new Brush() { Fill = "#DC3F76" });
            brushCollection.Add(new Brush() { Fill = "#FF9800" });
            brushCollection.Add(new Brush() { Fill = "#3F51B5" });
            brushCollection.Add(new Brush() { Fill = "#439C47" });
            brushCollection.Add(new Brush() { Fill = "#795548" });
            brushCollection.Add(new Brush() { Fill = "#9A9A9A" });

            return brushCollection;
        }

        static string[] defFills = new string[] {
            "#7000ff",
            "#70ff00",
            "#00f0f0",
            "#ff0070",
            "#ff00ff"
        };

        static string[] defLines = new string[] {
            "#7000dd",
            "#70dd00",
            "#00d0d0",
            "#dd0070",
            "#dd00dd"
        };

        #endregion Truncate

        #endregion //view contract

        /// <summary>
        /// Entry point attached to the provider's "RenderingMessages" channel; it hands each
        /// message to MessageHandler.
        /// </summary>
        private void MessageReceived(Message m)
        {
            this.MessageHandler.MessageReceived(m);
        }

        /// <summary>
        /// Detaches from the old provider's rendering channel and interaction link before attaching
        /// to the new provider. With this order, messages are never received from both providers at
        /// once.
        /// </summary>
        private void OnServiceProviderChanged(ServiceProvider oldValue, ServiceProvider newValue)
        {
            if (oldValue != null)
            {
                MessageChannel messages =
                    oldValue.GetService("RenderingMessages") as MessageChannel;

                if (null != messages)
                {
                    messages.DetachTarget(MessageReceived);
                }

                this.InteractionMessages.DetachFromNext();
            }

            if (newValue != null)
            {
                MessageChannel messages =
                    newValue.GetService("RenderingMessages") as MessageChannel;

                if (null != messages)
                {
                    messages.AttachTarget(MessageReceived);
                    
                }

                MessageChannel interactionMessages =
                    newValue.GetService("InteractionMessages") as MessageChannel;

                // Links the view's own outgoing channel to the provider's interaction channel, so
                // messages sent on InteractionMessages reach the controller.
                this.InteractionMessages.ConnectTo(interactionMessages);
            }
        }

        internal MessageChannel InteractionMessages;

        /// <summary>
        /// The outgoing channel is created first because the two decider announcements are sent on
        /// it right away. The ContainerResized call at the end returns early, since no container
        /// exists yet at that point.
        /// </summary>
        public XamFunnelView()
        {
            InteractionMessages = new MessageChannel();

            this.SendWidthDecider();
            this.SendSizeDecider();

            this.MessageHandler = new MessageHandler();
            this.MessageHandler.AddHandler(typeof(ClearMessage), ClearMessageReceived);
            this.MessageHandler.AddHandler(typeof(RenderSliceMessage), RenderSliceMessageReceived);
            this.MessageHandler.AddHandler(typeof(RenderOuterLabelMessage), RenderOuterLabelMessageReceived);
            this.MessageHandler.AddHandler(typeof(SetAreaSizeMessage), SetAreaSizeMessageReceived);
            this.MessageHandler.AddHandler(typeof(TooltipValueChangedMessage), TooltipValueChangedMessageReceived);
            this.MessageHandler.AddHandler(typeof(TooltipUpdateMessage), TooltipUpdateMessageReceived);
            this.MessageHandler.AddHandler(typeof(ClearTooltipMessage), ClearTooltipMessageReceived);
            this.MessageHandler.AddHandler(typeof(PropertyChangedMessage), PropertyChangedMessageReceived);
            this.MessageHandler.AddHandler(typeof(ContainerSizeChangedMessage), (m) =>
                {
                    this.ContainerResized();
                });

            this.ContainerResized();
        }

        /// <summary>
        /// Recomputes the viewport from the container size, passes it to the event proxy for hit
        /// testing, and reports the new width and height to the controller. Does nothing until a
        /// container is set.
        /// </summary>
        void ContainerResized()
        {
            if (Container == null)
                return;
            double w = this.Container.Width;
            double h = this.Container.Height;

            Viewport = new Rect(0, 0, w, h);

            if (this.EventProxy != null)
                this.EventProxy.Viewport = Viewport;

            ViewportChangedMessage m = new ViewportChangedMessage();
            m.NewWidth = w;
            m.NewHeight = h;
            this.InteractionMessages.SendMessage(m);
        }

        public void OnResize()
        {
            this.ContainerResized();
        }

        /// <summary>
        /// Registers this view as the outer-label width decider by sending itself as the new
        /// property value.
        /// </summary>
        private void SendWidthDecider()
        {
            ViewPropertyChangedMessage m = new ViewPropertyChangedMessage();
            m.PropertyName = "OuterLabelWidthDecider";
            m.OldValue = null;
            m.NewValue = this;
            InteractionMessages.SendMessage(m);
        }

        /// <summary>
        /// Registers this view as the funnel-label size decider by sending itself as the new
        /// property value.
        /// </summary>
        private void SendSizeDecider()
        {
            ViewPropertyChangedMessage m = new ViewPropertyChangedMessage();
            m.PropertyName = "FunnelLabelSizeDecider";
            m.OldValue = null;
            m.NewValue = this;
            InteractionMessages.SendMessage(m);
        }

        private void SendPropertyMessageToController(string propertyName, object oldValue, object newValue)
        {
            PropertyChangedMessage m = new PropertyChangedMessage();
            m.PropertyName = propertyName;
            m.OldValue = oldValue;
            m.NewValue = newValue;
            InteractionMessages.SendMessage(m);
        }

        #region IOuterLabelWidthDecider implementation

        /// <summary>
        /// Returns the widest measured label text in the outer font, skipping null values; a null
        /// column or value list gives 0. For example, labels measuring 30 and 25 give 30. Needs a
        /// label context, so a container must already be provided.
        /// </summary>
        public double DecideWidth(ObjectColumn labels)
        {
            IList<object> lbl = (labels == null ? null : labels.Values);
            if (lbl == null) return 0;
            double w = 0;
            LabelContext.SetFontInfo(GetFont(false));
            foreach (Object value in lbl)
            {
                if (value != null)
                    w = Math.Max(LabelContext.MeasureTextWidth(value.ToString()), w);
            }
            return w;
        }

        #endregion

        #region IFunnelLabelSizeDecider

        /// <summary>
        /// The width is measured with the inner font, and only when the slice has an inner label;
        /// otherwise the width is 0. The height always comes from the font that inner selects.
        /// </summary>
        Size IFunnelLabelSizeDecider.DecideLabelSize(SliceInfo sliceInfo, bool inner)
        {
            double w = 0;
            if (sliceInfo.Slice.HasInnerLabel)
            {
                LabelContext.SetFontInfo(GetFont(true));
                w = LabelContext.MeasureTextWidth(sliceInfo.Slice.InnerLabel.ToString());
            }
            return new Size(w, GetFontHeight(inner));
        }

        #endregion

        #region InnerLabels

        /// <summary>
        /// Replaces each column value in place with the formatter's result, passing the value, its
        /// index and the chart's XfExternalObject, or ExternalObject when that is null. Returns
        /// false and changes nothing when the column is null or f_ is not that delegate type.
        /// </summary>
        internal bool FormatLabels(ObjectColumn col, object f_)
        {
            Func<object, int, object, string> f = f_ as Func<object, int, object, string>;
            if (col != null && f != null)
            {
                for (int i = 0; i < col.Values.Count; i++)
                {
                    if (this.XamFunnelChart.XfExternalObject != null)
                        col.Values[i] = f(col.Values[i], i, this.XamFunnelChart.XfExternalObject);
                    else
                        col.Values[i] = f(col.Values[i], i, this.XamFunnelChart.ExternalObject);
                }
                return true;
            }
            return false;
        }

        #endregion InnerLabels

        internal void ExportViewShapes()
        {
        }

        #region pre-rendered fragment stuff

        public void PreRender()
        {
        }

        /// <summary>
        /// Scales drawing by the chart's pixel scaling ratio; Save is called only when the ratio is
        /// not 1, matching the condition in RestoreContextAfterRendering.
        /// </summary>
        private void PrepareContextForRendering(RenderingContext context)
        {
            double ratio = XamFunnelChart.ActualPixelScalingRatio;
            if (ratio != 1)
            {
                context.Save();
                context.Scale(ratio, ratio);
            }
        }

        /// <summary>
        /// Pops the state saved by PrepareContextForRendering. The ratio must not change between
        /// the two calls, or Save and Restore would fall out of step.
        /// </summary>
        private void RestoreContextAfterRendering(RenderingContext context)
        {
            if (this.XamFunnelChart.ActualPixelScalingRatio != 1)
            {
                context.Restore();
            }
        }

        #endregion
    }

}
