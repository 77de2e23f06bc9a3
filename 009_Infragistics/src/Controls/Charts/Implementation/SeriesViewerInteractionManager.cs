/*
 * Turns pointer, touch, pinch, wheel and key input on a SeriesViewer into changes of its window
 * rectangle, crosshair and tooltip display, and into series hover and click notifications. Contact
 * start, move and completion run a small state machine on the viewer's InteractionState (Default,
 * DragZooming, Panning). Between calls, Anchor, DragStartPoint and DragState hold pixel positions,
 * and _ignoreContactUp lets a pinch stop the commit on contact up. Pinch and zoom gestures rescale
 * the window either by fixed steps or by scale factors accumulated from gesture start. Zoom or pan
 * interactions may bracket a tiled zoom whose TileZoomManager is created lazily. Hover tracking
 * hit-tests series by decoding a pixel colour, by asking series to test their geometry, or both,
 * and it keeps the hovered series and data context so that later button events reach the same
 * series.
 */
using System;
using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Controls.Primitives;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.Rendering;
using Infragistics.Core;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Visibility = Infragistics.Portable.Components.UI.Visibility;
using Point = Infragistics.Portable.Point;
using Rect = Infragistics.Portable.Rect;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Api;
using Infragistics.Portable.Layouts;
using Infragistics.Portable.Resources;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.DataSources.Schema;
using Infragistics.Portable.DataSources;
using Infragistics.Portable.Graphics.Imaging;
using Infragistics.Portable.Input;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Implementation;

namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// One instance serves one SeriesViewer at a time through the target parameter, but it keeps
	/// per-gesture state in its fields. Interleaving calls for two viewers on one instance would
	/// mix their anchors, zoom scales and hovered series.
	/// </summary>
	[TSImportModule(@"igniteui-charts/SeriesView", "SeriesView")]
    internal class SeriesViewerInteractionManager : ISeriesViewerInteractionManager
	{
		#region Members

		#region private

		/// <summary>
		/// Focal point of the previous zoom callback, in viewport pixels. OnZoomDelta subtracts it
		/// from the new point so that finger movement during a zoom also pans the window.
		/// </summary>
		private double _previousZoomPosX;
		private double _previousZoomPosY;
		
		/// <summary>
		/// Window rectangle captured by OnZoomStarted. OnZoomDelta divides its size by the
		/// accumulated scale, so each delta is applied to this fixed start rather than to the
		/// already zoomed window.
		/// </summary>
		private Rect _zoomStartWindow;
		/// <summary>
		/// Running products of the per-event scale deltas since OnZoomStarted. For example, deltas
		/// 1.5 and then 2 give 3, which makes the window one third of its starting width.
		/// </summary>
		private double _currZoomScaleX;
		private double _currZoomScaleY;
		private double _currIsoZoomScale;

		/// <summary>
		/// Distance ratio last applied by the stepped pinch zoom. OnZoomStart resets it to 1.0, and
		/// DoZoom uses only the sign of the change from it.
		/// </summary>
		private double _lastDistanceRatio;

		/// <summary>
		/// When true, OnContactCompleted skips committing a drag zoom or pan. OnZoomStart sets it,
		/// and only a contact start or a long enough move made while not pinching clears it again.
		/// </summary>
		private bool _ignoreContactUp;

		private TileZoomManager _tileManager;

		/// <summary>
		/// Drag thresholds in pixels: the larger one is used for finger input and the smaller one
		/// for mouse or pen, so a small touch jitter does not count as a drag.
		/// </summary>
		internal const double DRAG_DISTANCE = 10;
		internal const double DRAG_DISTANCE_NEAR = 2;

		#endregion private

		#region protected

		private HighlightingManager _highlightingManager;

		/// <summary>
		/// Set by OnMobileModeChanged and never cleared in this class. Once set, UpdateMobileMode
		/// stops switching ActualMobileMode automatically.
		/// </summary>
		bool _hasUserSetMobileMode;

		#endregion protected

		#endregion Members

		#region Ctor

		#region public

		/// <summary>
		/// Initializes a new instance of the <see cref="SeriesViewerInteractionManager"/> class.
		/// </summary>
		public SeriesViewerInteractionManager()
        {
            // Empty rectangles mark "no drag in progress". OnContactMoved starts an operation for
            // a finger when Anchor is empty, and it draws no zoom preview while DragStartPoint is
            // empty.
            this.DragStartPoint = Rect.Empty;
            this.Anchor = Rect.Empty;
        }

		#endregion public

		#endregion Ctor

		#region Properties

		#region public

		/// <summary>
		/// Created on first access and then reused, so every caller shares one HighlightingManager
		/// per interaction manager.
		/// </summary>
		public IHighlightingManager HighlightingManager 
		{ 
			get
			{
				if (this._highlightingManager == null)
					this._highlightingManager = new HighlightingManager();
				return this._highlightingManager; 
			}
		}
        /// <summary>
        /// Returns the viewer's explicit ContentHitTestMode when it is set. Otherwise it scans
        /// every series, including the sub-series of stacked ones, and combines their modes: only
        /// computational series gives Computational, any colour-encoded series gives ColorEncoded,
        /// and both kinds give Mixed. With no series at all the result stays Computational.
        /// </summary>
        public ChartHitTestMode GetResolvedHitTestmode(SeriesViewer target)
        {
            

            if (target.ContentHitTestMode != ChartHitTestMode.Unknown) 
                return target.ContentHitTestMode;
            ChartHitTestMode resolvedMode = ChartHitTestMode.Computational;
            bool hasColorEncoded = false;
            bool hasComputational = false;
            for (int i = 0; i < target.Series.Count; i++)
            {
                Series ser = target.Series[i];
                if (ser.IsStacked)
                {
                    // The callback returns true so that the walk continues over every sub-series;
                    // returning false would stop it early, as GetHitSeries does.
                    ser.ForSubVisualSeries((srs) => {
                        if (srs.ActualHitTestMode == SeriesHitTestMode.ColorEncoded)
                            hasColorEncoded = true;
                        if (srs.ActualHitTestMode == SeriesHitTestMode.Computational)
                            hasComputational = true;

                        return true; 
                    });
                }
                else
                {

                    if (ser.ActualHitTestMode == SeriesHitTestMode.ColorEncoded)
                        hasColorEncoded = true;
                    if (ser.ActualHitTestMode == SeriesHitTestMode.Computational)
                        hasComputational = true;
                }
            }
            // Order matters: each later assignment overrides the earlier one, so Mixed must be
            // decided last.
            if (hasComputational) resolvedMode = ChartHitTestMode.Computational;
            if (hasColorEncoded) resolvedMode = ChartHitTestMode.ColorEncoded;
            if (hasColorEncoded && hasComputational) resolvedMode = ChartHitTestMode.Mixed;
            
            return resolvedMode;
        }

		/// <summary>
		/// Pushes the crosshair point (in window coordinates) to every series, then draws or hides
		/// the two crosshair lines in viewport pixels. If any series cannot display annotations,
		/// the series receive NaN instead and so hide their own cursor output.
		/// </summary>
		public void RenderCrosshairs(SeriesViewer target)
		{
		    Point point = target.CrosshairPoint;
			Point groupedPt = point;
			SeriesViewerView _view = target.View;

			bool canDisplayAnnotations = target.AllCanDisplayAnnotations();
			bool areCrossHairsActivated = target.AreCrossHairsActivated;
            bool pinching = target.Pinching;
			bool suppressCrosshairChange = target.SuppressCrosshairChange;

			if (!canDisplayAnnotations)
			{
				groupedPt = new Point(double.NaN, double.NaN);
			}

			for (int i = 0; i < target.Series.Count; i++)
			{
				target.Series[i].MoveCursorPoint(groupedPt);
			}

            Rect viewport;
            // The crosshairs show only in the Default state, with default crosshairs enabled, when
            // they are visible or activated by a hold, and not while pinching or while
            // OnContactCompleted has set SuppressCrosshairChange.
            bool shouldShowCrosshairs = (target.State == InteractionState.Default && target.IsDefaultCrosshairDisabled == false && (target.CrosshairsVisible || areCrossHairsActivated)) 
                && !pinching && !suppressCrosshairChange;

            viewport = target.ViewportRect;
            if (shouldShowCrosshairs && !double.IsNaN(point.X) && !viewport.IsEmpty)
			{
				// Maps the window X to a viewport pixel offset. Example: a viewport 400 wide, a
				// window with left 0.25 and width 0.5, and point.X 0.5 give dx = 400 * 0.25 / 0.5
				// = 200.
				double dx = viewport.Width * (point.X - target.ActualWindowRect.Left) / (target.ActualWindowRect.Width);
				_view.UpdateVerticalCrosshair(viewport.Left + dx, viewport.Top, viewport.Left + dx, viewport.Bottom);
				_view.ShowVerticalCrosshair();
				// The info box is shifted by the same horizontal offset so that it follows the
				// vertical line.
				_view.UpdateInfoBoxXTranslation(dx);
			}
			else
			{
				_view.HideVerticalCrosshair();
			}

			if (shouldShowCrosshairs && !double.IsNaN(point.Y) && !viewport.IsEmpty)
			{
				double dy = viewport.Height * (point.Y - target.ActualWindowRect.Top) / (target.ActualWindowRect.Height);
				_view.UpdateHorizontalCrosshair(viewport.Left, viewport.Top + dy, viewport.Right, viewport.Top + dy);
				_view.ShowHorizontalCrosshair();
			}
			else
			{
				_view.HideHorizontalCrosshair();
			}
		}
        /// <summary>
        /// Sets the cursor, visual state and crosshairs to match the viewer's new InteractionState.
        /// Zooming and panning also hide the tooltip. States other than the three handled ones
        /// change nothing.
        /// </summary>
        public void OnStateChanged(SeriesViewer target)
        {
			var _view = target.View;
            switch (target.State)
            {
				case InteractionState.Default:
                    _view.SetDefaultCursor();
					this.RenderCrosshairs(target);
                    _view.GoToIdleState();
                    break;
				case InteractionState.DragZooming:
                    _view.SetHandCursor();
                    _view.HideTooltip();
					this.RenderCrosshairs(target);
                    _view.GoToDraggingVisualState();
                    break;
				case InteractionState.Panning:
                    _view.SetHandCursor();
                    _view.HideTooltip();
					this.RenderCrosshairs(target);
                    _view.GoToPanningVisualState();
                    break;
            }
        }
        /// <summary>
        /// Shows the drag tooltip only while the point lies inside a box the size of the viewport
        /// starting at (0,0), with inclusive bounds. Outside it, the drag crosshair and tooltip are
        /// hidden.
        /// </summary>
        public void OnDragDelta(SeriesViewer target, Point point)
        {
			if (point.X >= 0 && point.Y >= 0 && 
                point.X <= target.ViewportRect.Width &&
                point.Y <= target.ViewportRect.Height)
            {
				this.ShowDragTooltip(target, point);
            }
            else
            {
                target.HideDragCrosshairAndTooltip();
            }
        }

        /// <summary>
        /// Rebuilds the info box from every visible series or visible stacked sub-series at the
        /// given pixel point. It does nothing unless crosshairs are both activated and visible, and
        /// nothing when default tooltips or crosshairs are disabled.
        /// </summary>
        private void ShowDragTooltip(SeriesViewer target, Point pt)
        {
			var _view = target.View;
			Rect viewport = target.ViewportRect;

			if (target.IsDefaultTooltipDisabled) { return; }
			if (target.IsDefaultCrosshairDisabled) { return; }
            if (target.AreCrossHairsActivated && target.CrosshairsVisible)
            {
                // A viewport taller than it is wide is treated as a phone layout when the info box
                // is cleared.
                bool isPhone = viewport.Height > viewport.Width;
                _view.ClearInfoBox(isPhone);
                foreach (var s in target.Series)
                {
                    if (s.IsStacked)
                    {
                        s.ForSubVisualSeries((sr) =>
                        {
                            if (sr.Visibility == Visibility.Visible)
                            {
                                sr.ShowTooltip(pt, _view.AddToInfoBox);
                            }
                            return true;
                        });
                    }
                    else
                    {
                        if (s.Visibility == Visibility.Visible)
                        {
                            s.ShowTooltip(pt, _view.AddToInfoBox);
                        }
                    }
                }

                _view.ShowInfoBox();
            }
        }

		/// <summary>
		/// Hold gesture entry: activating the crosshairs ends any zoom or pan interaction,
		/// re-anchors at the point and forces the Default state, so that later drags move the
		/// crosshair instead of the window (see OnDragStarted).
		/// </summary>
		private void ShowDragCrosshair(SeriesViewer target,  Point pt)
		{
			if (target.CrosshairsVisible || target.IsAnnotationLayerPresent)
			{
				target.AreCrossHairsActivated = true;
				target.OnZoomPanInteractionEnding();
				this.Anchor = new Rect(pt.X, pt.Y, 0, 0);
				this.DragState = new Rect(pt.X, pt.Y, 0, 0);
				target.State = InteractionState.Default;
				// CrosshairNotify takes world coordinates, so the pixel point is converted first.
				target.CrosshairNotify(target.ToWorld(pt));
			}
		}

		/// <summary>
		/// ShowDragCrosshair must run first: it sets AreCrossHairsActivated, which ShowDragTooltip
		/// requires before it fills the info box.
		/// </summary>
		public void OnPlotAreaHold(SeriesViewer target, Point pt)
		{
			this.ShowDragCrosshair(target, pt);
			this.ShowDragTooltip(target, pt);
			this.RenderCrosshairs(target);
		}

        /// <summary>
        /// Once a hold has activated the crosshairs, a drag does not start a zoom or pan operation.
        /// </summary>
        public void OnDragStarted(SeriesViewer target, Point pt, bool isFinger)
        {
			if (!target.AreCrossHairsActivated)
			{
				this.StartWindowOperation(target, pt, isFinger);
			}
        }

		public void OnDragCompleted(SeriesViewer target, Point point)
        {
            // The anchor does not represent the drag start point.
            // We should not derive drag state from the anchor.
			this.DragStartPoint = Rect.Empty;
			target.HideDragCrosshairAndTooltip();
        }

		#endregion public

		#region internal

		internal Rect Anchor { get; set; }
		internal Rect DragState { get; set; }

		#endregion internal

		#endregion Properties

		#region Methods

		#region public

		/// <summary>
		/// Common setup for pinch and zoom gestures. It clears every crosshair, preview, drag path,
		/// info box and tooltip, returns to the Default state, and marks the gesture as pinching.
		/// Setting _ignoreContactUp keeps the contact-up that follows the gesture from also
		/// committing a drag zoom or pan.
		/// </summary>
		public void OnZoomStart(SeriesViewer target)
		{
			var _view = target.View;
			// Resets the reference ratio so that the first stepped pinch delta compares against 1.
			this._lastDistanceRatio = 1.0;
			target.AreCrossHairsActivated = false;
			_view.HidePreviewPath();
			_view.HideDragPath();
			_view.HideInfoBox();
			target.CrosshairNotify(new Point(double.NaN, double.NaN));
			_view.HideHorizontalCrosshair();
			_view.HideVerticalCrosshair();
			_view.HideTooltip();
			target.State = InteractionState.Default;
			this._ignoreContactUp = true;

			target.Pinching = true;
			target.OnZoomPanInteractionStarting();
		
		}

        /// <summary>
        /// Handles when there is a pinch event's started on the 
        /// view. 
        /// </summary>
        /// <param name="target">The series viewer that is receiving the touch event.</param>
        /// <param name="point">The center of the pinch event in the current coordinate space.</param>
		public void OnPinchStarted(SeriesViewer target, Point point)
		{
			this.OnZoomStart(target);
		}

        /// <summary>
        /// Records the start focal point, the initial scale factors and the current window before
        /// the common setup. OnZoomDelta relies on all of these.
        /// </summary>
        public void OnZoomStarted(SeriesViewer target, Point point, double deltaScaleX, double deltaScaleY, double isoDeltaScale)
        {
            this._previousZoomPosX = point.X;
            this._previousZoomPosY = point.Y;

            this._currZoomScaleX = deltaScaleX;
            this._currZoomScaleY = deltaScaleY;
            this._currIsoZoomScale = isoDeltaScale;

			this._zoomStartWindow = target.ActualWindowRect;

			this.OnZoomStart(target);
        }

        /// <summary>
        /// Hides the crosshairs, then zooms either directly by the ratio (delta zoom) or by one
        /// fixed step in the direction the ratio moved. Only the stepped path needs the last ratio
        /// stored.
        /// </summary>
        public void OnPinchDelta(SeriesViewer target, double p)
        {
            SeriesViewerView _view = target.View;
            _view.HideHorizontalCrosshair();
			_view.HideVerticalCrosshair();

			if (_view.UseDeltaZoom)
			{
				this.DoDeltaZoom(target, p);
			}
			else
			{
				this.DoZoom(target, p);
			    this._lastDistanceRatio = p;
			}

        }

        /// <summary>
        /// Zooms so that the world point under the fingers stays under them, and it also pans by
        /// how far the focal point moved since the previous call. The window size comes from the
        /// start window divided by the accumulated scale, capped at 1.
        /// </summary>
        public void OnZoomDelta(SeriesViewer target, Point p, double deltaScaleX, double deltaScaleY, double isoDeltaScale)
        {
            var _view = target.View;

            _view.HideHorizontalCrosshair();
			_view.HideVerticalCrosshair();

            _currZoomScaleX *= deltaScaleX;
            _currZoomScaleY *= deltaScaleY;
            _currIsoZoomScale *= isoDeltaScale;

			// For an iso-scaled viewer, both axes use the iso scale so that the aspect ratio is
			// kept.
			if (target.IsIsoScaled)
			{
				_currZoomScaleX = this._currIsoZoomScale;
				_currZoomScaleY = this._currIsoZoomScale;
			}

            Rect windowRect = target.ActualWindowRect;
            Rect viewportRect = target.ViewportRect;

            double deltaX = p.X - _previousZoomPosX;
			double deltaY = p.Y - _previousZoomPosY;

            _previousZoomPosX = p.X;
			_previousZoomPosY = p.Y;

			double winWidth, winHeight;

			winWidth = windowRect.Width;
			winHeight = windowRect.Height;

			double zoomsWinWidth, zoomsWinHeight;

			// Example: a start width of 1 and an accumulated scale of 2 give a width of 0.5. A
			// scale below 1 would exceed 1 and is capped, so the window cannot grow past the full
			// range.
			zoomsWinWidth = _zoomStartWindow.Width / _currZoomScaleX;
			zoomsWinHeight = _zoomStartWindow.Height / _currZoomScaleY;

			if (zoomsWinWidth > 1)
			{
				zoomsWinWidth = 1;
			}

			if (zoomsWinHeight > 1)
			{
				zoomsWinHeight = 1;
			}


			Point zoomCtrPoint = new Point(p.X, p.Y);

			// Converts the focal pixel into window coordinates using the current window before it
			// is rescaled.
			Point zoomCtrPointWorld = new Point(
				(zoomCtrPoint.X - viewportRect.Left) / viewportRect.Width * windowRect.Width + windowRect.Left,
							(zoomCtrPoint.Y - viewportRect.Top) / viewportRect.Height * windowRect.Height + windowRect.Top);
			
        	Rect winRectScaledOnly = new Rect(
			    windowRect.Left,
				windowRect.Top,
			    zoomsWinWidth,
				zoomsWinHeight);

			// Position in the viewport where that same world point would land if the window were
			// resized but kept its left and top. The difference from the real focal point is the
			// correction needed.
			var zctrPt = new Point(
				(zoomCtrPointWorld.X - winRectScaledOnly.Left) / winRectScaledOnly.Width * viewportRect.Width + viewportRect.Left, 
				(zoomCtrPointWorld.Y - winRectScaledOnly.Top) / winRectScaledOnly.Height * viewportRect.Height + viewportRect.Top);

			double viewCtrPtOffsetX, viewCtrPtOffsetY;

			// Example: viewport 400 wide, window left 0 and width 1, new width 0.5, focal X 200
			// with no movement. The world X is 0.5, which lands at pixel 400 in the scaled window.
			// The offset is 200 pixels, or 0.25 in window units, so the new window starts at 0.25
			// and keeps 0.5 at the centre. Subtracting deltaX adds the pan from finger movement.
			viewCtrPtOffsetX = zctrPt.X - zoomCtrPoint.X - deltaX;
			viewCtrPtOffsetY = zctrPt.Y - zoomCtrPoint.Y - deltaY;

			double winOffsetXAmt, winOffsetYAmt;

			winOffsetXAmt = (viewCtrPtOffsetX / viewportRect.Width) * winRectScaledOnly.Width;
			winOffsetYAmt = (viewCtrPtOffsetY / viewportRect.Height) * winRectScaledOnly.Height;

			winRectScaledOnly = new Rect(
				winRectScaledOnly.Left + winOffsetXAmt,
				winRectScaledOnly.Top + winOffsetYAmt,
				winRectScaledOnly.Width,
				winRectScaledOnly.Height);

            Rect winRect = winRectScaledOnly;

			target.WindowNotify(winRect);
        }

        /// <summary>
        /// Both the anchor and the drag state start at the contact point with zero size.
        /// </summary>
        public void OnManipulationStarted(SeriesViewer target, Point point)
        {
            this.Anchor = new Rect(point.X, point.Y, 0, 0);

            this.DragState = new Rect(point.X, point.Y, 0, 0);
        }

		/// <summary>
		/// Keeps the window centre and divides both sizes by scaleDelta. Example: a window (0, 0,
		/// 1, 1) and scaleDelta 2 give (0.25, 0.25, 0.5, 0.5).
		/// </summary>
		private void DoScale(SeriesViewer target,  double scaleDelta, Point anchor)
        {
			double winWidth;
			double winHeight;

			double xNorm;
			double yNorm;

			winWidth = target.ActualWindowRect.Width;
			winHeight = target.ActualWindowRect.Height;

			xNorm = target.ActualWindowRect.Left + (winWidth / 2.0);
			yNorm = target.ActualWindowRect.Top + (winHeight / 2.0);

			winWidth = winWidth / scaleDelta;
			winHeight = winHeight / scaleDelta;
			double x = xNorm - (winWidth / 2.0);
			double y = yNorm - (winHeight / 2.0);

			target.WindowNotify(new Rect(x, y, winWidth, winHeight));
        }

        /// <summary>
        /// Applies the final pinch ratio in the same way as OnPinchDelta, then clears the anchor
        /// and the pinching flag. The next finger move therefore starts a fresh window operation.
        /// </summary>
        public void OnPinchCompleted(SeriesViewer target, double p)
        {
            if (target.View.UseDeltaZoom)
            {
                this.DoDeltaZoom(target, p);
            }
            else
            {
                this.DoZoom(target, p);
            }

            this.Anchor = Rect.Empty;
            target.Pinching = false;
        }

        /// <summary>
        /// Handles the gesture completed event by ending any 
        /// any manipulation that is running.
        /// </summary>
        /// <param name="target">The chart receiving the event..</param>
        /// <param name="pt">The current point of the manipulation in the current coordin</param>
        public void OnGestureCompleted(SeriesViewer target, Point pt)
		{
			// Clearing Anchor lets the next finger move call StartWindowOperation again instead of
			// panning from a stale point.
			target.Pinching = false;
			this.Anchor = Rect.Empty;
            target.HideDragCrosshairAndTooltip();
		}

        public void OnZoomCompleted(SeriesViewer target, Point pt, double scaleDeltaX, double scaleDeltaY, double isoScaleDelta)
        {
			target.Pinching = false;
            this.Anchor = Rect.Empty;
			target.HideDragCrosshairAndTooltip();
		}

		/// <summary>
		/// Scales the window about its centre by 1 / deltaZoom. Example: a window (0.2, 0.2, 0.4,
		/// 0.4) and deltaZoom 2 give scale 0.5, centre (0.4, 0.4) and corner offset (-0.2, -0.2),
		/// so the result is (0.3, 0.3, 0.2, 0.2).
		/// </summary>
		private void DoDeltaZoom(SeriesViewer target, double deltaZoom)
		{
			Rect winRect = target.WindowRect;

			double newScale = 1.0 / deltaZoom;

			Point ctr = new Point(((winRect.X) + (winRect.Width / 2.0)), ((winRect.Y) + (winRect.Height / 2.0)));

			Point orig = new Point(((winRect.X) - ctr.X), ((winRect.Y) - ctr.Y));

			Rect rect = new Rect(((orig.X * newScale) + ctr.X), ((orig.Y * newScale) + ctr.Y), winRect.Width * newScale, winRect.Height * newScale);

			target.WindowNotify(rect);
		}

        /// <summary>
        /// Stepped pinch zoom: only the sign of the ratio change is used. A falling ratio grows the
        /// window by 3% (zoom out), a rising ratio shrinks it to 97% (zoom in), and no change does
        /// nothing. Each call is one step regardless of how far the fingers moved.
        /// </summary>
        private void DoZoom(SeriesViewer target, double distanceRatio)
        {
			Rect viewportRect = target.ViewportRect;
			Rect viewRect = target.WindowRect;

			double scaleFactor = 0;

			double delta = distanceRatio - this._lastDistanceRatio;

			if (delta < 0)
			{
				scaleFactor = .03;
				scaleFactor += 1;
			}
			else if (delta > 0)
			{
				scaleFactor = .03;
				scaleFactor = 1 - scaleFactor;
			}

			if (delta != 0)
			{
				Point ctr = new Point(((viewRect.X) + (viewRect.Width / 2.0)), ((viewRect.Y) + (viewRect.Height / 2.0)));

				Point orig = new Point(((viewRect.X) - ctr.X), ((viewRect.Y) - ctr.Y));

				Rect rect = new Rect(((orig.X * scaleFactor) + ctr.X), ((orig.Y * scaleFactor) + ctr.Y), viewRect.Width * scaleFactor, viewRect.Height * scaleFactor);

				target.WindowNotify(rect);
			}
        }

        /// <summary>
        /// Clears _ignoreContactUp only when no pinch is active, so a finger that lands during a
        /// pinch cannot re-enable the commit on release.
        /// </summary>
        public void OnContactStarted(SeriesViewer target, Point pt, bool isFinger)
        {
            if (target.Pinching == false)
            {
                this._ignoreContactUp = false;
            }
            this.StartWindowOperation(target, pt, isFinger);
        }
        
        /// <summary>
        /// Chooses the interaction from the modifier keys. With no modifiers, the viewer's default
        /// for this input type is used, except that drag zooming falls back to Default when zooming
        /// is disabled. An exact DragModifier or PanModifier match selects that mode, and any other
        /// combination gives Default. Zoom and pan take focus and capture the mouse before the
        /// state changes.
        /// </summary>
        protected void StartWindowOperation(SeriesViewer target, Point pt, bool isFinger)
        {
			SeriesViewerView _view = target.View;

			InteractionState resolvedInteraction
				= target.ResolveDefaultInteraction(isFinger);
			InteractionState newState;
			if (_view.CurrentModifiers == ModifierKeys.None)
			{
                
				if (resolvedInteraction == InteractionState.DragZooming)
				{
					 newState = target.IsZoomingEnabled() ? resolvedInteraction : InteractionState.Default;
				}
				else
				{
					newState = resolvedInteraction;
				}
				
			} 
			else if (_view.CurrentModifiers == target.DragModifier)
			{
				newState = InteractionState.DragZooming;
			}
			else if (_view.CurrentModifiers == target.PanModifier)
			{
				newState = InteractionState.Panning;
			}
			else
			{
				newState = InteractionState.Default;
			}

			switch (newState)
			{
				case InteractionState.DragZooming:
				case InteractionState.Panning:
					target.View.FocusChart();
					target.View.PlotAreaCaptureMouse();
					break;
			}

			target.State = newState;

			// Reads back target.State rather than newState, so this acts on whatever state the
			// viewer actually holds after the assignment.
			switch (target.State)
			{
				case InteractionState.DragZooming:
					// NaN clears the crosshair during a drag zoom, and the drag path starts as a
					// zero-size rectangle at the press point.
					target.CrosshairNotify(new Point(double.NaN, double.NaN));
					this.Anchor = new Rect(pt.X, pt.Y, 0, 0);
					this.DragState = new Rect(pt.X, pt.Y, 0, 0);
					this.DragStartPoint = new Rect(pt.X, pt.Y, 0, 0);
					_view.ShowDragPath();
					_view.UpdateDragPath(this.Anchor);
					target.PreviewNotify(Rect.Empty);
					break;
				case InteractionState.Panning:
				   	this.Anchor = new Rect(pt.X, pt.Y, 0, 0);
					this.DragStartPoint = new Rect(pt.X, pt.Y, 0, 0);
					break;
			}
            // Kept for OnKeyDown, whose Escape handling restores this window after an
            // immediate-mode pan.
            this.WindowRectAtStartOfWindowOperation = target.ActualWindowRect;
		}

		public void OnZoomPanInteractionStarting(SeriesViewer target)
		{	
			target.StartTiledZoomingIfNecessary();

			target.View.OnZoomPanInteractionStarting();
		}

		public void OnZoomPanInteractionEnding(SeriesViewer target)
		{
			target.EndTiledZoomingIfRunning();

			target.View.OnZoomPanInteractionEnding();
		}

		/// <summary>
		/// Guards StartTiledZoomIfNecessary and EndTiledZoomIfRunning, so repeated start or end
		/// calls do not start or end a tiled zoom twice.
		/// </summary>
		protected internal bool IsTileZoomRunning
		{
			get;
			private set;
		}

		public void StartTiledZoomIfNecessary(SeriesViewer target)
		{
			// Starts only when the viewer uses tiled zooming and no tiled zoom is already running.
			// The flag is set before StartTileZoom runs.
			if (target.ActualUseTiledZooming &&
				this.IsTileZoomRunning == false)
			{
				this.IsTileZoomRunning = true;
				this.StartTileZoom(target);
			}
		}

		public void EndTiledZoomIfRunning(SeriesViewer target)
		{
			if (this.IsTileZoomRunning)
			{
				this.EndTileZoom(target);
				this.IsTileZoomRunning = false;
			}
		}
        /// <summary>
        /// Does nothing before the first tiled zoom, because the tile manager is created only then.
        /// </summary>
        public void ClearTileZoomCache(SeriesViewer target)
        {
            if (this._tileManager != null)
                this.TileManager.ClearTileCache();
        }

        internal TileZoomManager TileManager
        {
            get
            {
                return _tileManager;
            }
        }

        /// <summary>
        /// Creates the TileZoomManager once, with the viewer's cache size and a RoundDown setting
        /// that is the inverse of PreferHigherResolutionTiles. The manager is reused afterwards.
        /// While the zoom runs, the viewer ignores window changes, and any pending deferred cache
        /// clear or deferred end is cancelled.
        /// </summary>
        private void StartTileZoom(SeriesViewer target)
		{
			if (_tileManager == null)
			{
				_tileManager = new TileZoomManager(target, true, target.ActualZoomTileCacheSize);
				_tileManager.RoundDown = !target.PreferHigherResolutionTiles;
			}

			target.IgnoreWindowChanges = true;

			target.PrepareAxesForTiledZoom();

			_tileManager.Start();

            target.View.CancelDeferredCacheClear();
            target.View.CancelEndToTiledZoom();
		}

		/// <summary>
		/// Undoes StartTileZoom: window changes are accepted again, the tile manager stops, and all
		/// content is refreshed. The cache is cleared later through the view's deferred clear
		/// rather than at once.
		/// </summary>
		internal void EndTileZoom(SeriesViewer target)
		{
			if (_tileManager == null)
			{
				return;
			}

			target.IgnoreWindowChanges = false;
            target.View.OnTileZoomEnding();

			_tileManager.End();
            target.RefreshAllContentAfterTiledZoom();

            target.View.DeferCacheClear();
		}

		/// <summary>
		/// Runs after the deferred delay: clears the tile cache and only then releases the axes
		/// that PrepareAxesForTiledZoom set up.
		/// </summary>
		public void DeferredClearOfTileZoomCache(SeriesViewer target)
		{
            target.ClearTileZoomCache();
			target.ReleaseAxesFromTiledZoom();
		}

		/// <summary>
		/// Pixel point where the current drag zoom or pan began. Unlike Anchor, it does not move
		/// during an immediate pan, so drag thresholds are measured from the real start.
		/// </summary>
		internal Rect DragStartPoint { get; set; }

		#endregion //public

		#region protected

		private bool ShouldAllowPan(SeriesViewer target)
		{
			return target.State == InteractionState.Panning;
		}

		/// <summary>
		/// A pan updates the real window on each move when the viewer responds immediately, for
		/// finger input, or when tiled zooming is on. Otherwise it only moves the preview until
		/// release.
		/// </summary>
		private bool ShouldImmediatePan(SeriesViewer target, bool isFinger)
		{
			return target.WindowResponse == WindowResponse.Immediate || isFinger || target.ActualUseTiledZooming;
		}

		private bool ShouldAllowDragZoom(SeriesViewer target)
		{
			return target.State == InteractionState.DragZooming;
		}


        /// <summary>
        /// Handles pointer moves: it may start a touch operation lazily, updates the crosshair,
        /// draws the drag-zoom preview and path, and pans the window or its preview. At the end it
        /// records the point in DragState and lets the view check for a finished interaction.
        /// </summary>
        public void OnContactMoved(SeriesViewer target, Point pt, bool isFinger)
        {
            SeriesViewerView _view = target.View;

			// Touch moves can arrive with no anchor, for example after a pinch cleared it, so a
			// finger move starts the window operation here.
			if (this.Anchor.IsEmpty && isFinger)
			{
				this.StartWindowOperation(target, pt, isFinger);
			}

			double dragDistance = DRAG_DISTANCE_NEAR;
			if (isFinger)
			{
				dragDistance = DRAG_DISTANCE;
			}
            // do not draw zoom rectangle until mouse has moved 2x2 pixel distance.
            bool shouldDrawZoomWindowPreview = false;
            Rect drag = new Rect(new Point(this.Anchor.X, this.Anchor.Y), pt);
            // Stays zero-size when DragStartPoint is empty, so no preview is drawn without a real
            // drag start.
            Rect dragFromStartPt = new Rect(new Point(), new Point()); ;
            
            if (!this.DragStartPoint.IsEmpty)
            {
                dragFromStartPt= new Rect(new Point(DragStartPoint.X, DragStartPoint.Y), pt);

            }

            // Both sides must pass the threshold. Example with a mouse (threshold 2): a 5 by 1
            // pixel drag draws no preview, and a 5 by 3 drag does.
            if (dragFromStartPt.Width > dragDistance && dragFromStartPt.Height > dragDistance)
            {
                shouldDrawZoomWindowPreview = true;
            }


            if (target.Pinching == false)
            {
                //if we are zooming, this value could be angered by a slight movement in one direction or the other.
                //we don't want to show the zoomapanning cursor when we are zooming, so we avoid assigning this for just
                //a little bit of movement when potentially pinching to zoom for touch devices

                if (shouldDrawZoomWindowPreview)
                {
                    this._ignoreContactUp = false;
                }
            }

                // Mouse and pen moves always move the crosshair, but a finger moves it only after
                // a hold has activated the crosshairs, and never while pinching.
                if (target.Pinching == false)
                {
                    if (target.AreCrossHairsActivated || !isFinger)
                    {
                        target.CrosshairNotify(target.ToWorld(pt));
                    }
                }
			
            if (this.ShouldAllowDragZoom(target))
            {
				if (shouldDrawZoomWindowPreview)
				{
					Rect rect = target.ToWorld(drag);
					target.PreviewNotify(rect);
				}
				else
				{
					target.PreviewNotify(Rect.Empty);
				}

				_view.UpdateDragPath(drag);
            }

			Rect viewport = target.ViewportRect;
            Rect range = target.ActualWindowRect;

            if (this.ShouldAllowPan(target))
			{
				
				// Pans opposite to the pointer motion. Example: a window width of 0.5 and a
				// viewport 500 wide with a 100 pixel move right give dx = Left - 0.1, so the
				// window moves 0.1 to the left.
				double dx = range.Left + range.Width * (this.Anchor.X - pt.X) / viewport.Width;
				double dy = range.Top + range.Height * (this.Anchor.Y - pt.Y) / viewport.Height;

				Rect result = new Rect(dx, dy, range.Width, range.Height);

                if (this.ShouldImmediatePan(target, isFinger))
				{
                    target.OnZoomPanInteractionStarting();
                    
                    target.PreviewNotify(Rect.Empty);
					target.WindowNotify(result);
					// In immediate mode the anchor follows the pointer, so each move applies only
					// the change since the previous move. In preview mode the anchor stays put and
					// the preview is measured from the start.
					this.Anchor = new Rect(pt, new Size(0, 0));
                    this.DragState = new Rect(pt, new Size(0, 0));
				}
				else
				{
					target.PreviewNotify(result);
				}
			}

            this.DragState = new Rect(pt, new Size(0, 0));

            _view.CheckInteractionCompleted(pt);
        }

        /// <summary>
        /// Ends a contact. Unless a pinch set _ignoreContactUp, it commits a drag zoom large enough
        /// on both axes, or the final pan step from Anchor. It then resets the state and preview,
        /// releases capture, hides crosshairs and tooltips, and ends the zoom or pan interaction.
        /// </summary>
        public void OnContactCompleted(SeriesViewer target, Point pt, bool isFinger)
        {
            SeriesViewerView _view = target.View;

			double dragDistance = DRAG_DISTANCE_NEAR;
			if (isFinger)
			{
				dragDistance = DRAG_DISTANCE;
			}

            Rect viewportRect = target.ViewportRect;
            Rect windowRect = target.ActualWindowRect;

            if (!this._ignoreContactUp)
            {
                bool shouldDrawZoomWindowPreview = false;
                

                
                Rect drag = new Rect(new Point(this.Anchor.X, this.Anchor.Y), pt);
                    if (drag.Width > dragDistance && drag.Height > dragDistance)
                    {
                        shouldDrawZoomWindowPreview = true;
                    }

                    if (target.State == InteractionState.DragZooming)
                    {
                        _view.HideDragPath();
                        if (shouldDrawZoomWindowPreview)
                        {
                            var newRange = target.ToWorld(drag);
                            target.WindowNotify(newRange);                            
                        }
                    }


                    if (target.State == InteractionState.Panning)
                    {
                        Rect viewport = viewportRect;
                        Rect range = windowRect;

                        double dx = range.Left + range.Width * (this.Anchor.X - pt.X) / viewport.Width;
                        double dy = range.Top + range.Height * (this.Anchor.Y - pt.Y) / viewport.Height;

                        Rect result = new Rect(dx, dy, range.Width, range.Height);

                        target.WindowNotify(result);
                    }
            }

            // Uses DragStartPoint, not Anchor, and here either axis passing the threshold counts
            // as a drag.
            var rectBetweenContact = new Rect(new Point(this.DragStartPoint.X, this.DragStartPoint.Y), pt);

			bool mouseDown = false;
            if (rectBetweenContact.Width > dragDistance || rectBetweenContact.Height > dragDistance)
            {
                mouseDown = true;
            }

            if (mouseDown)
            {
                // While set, RenderCrosshairs treats the crosshairs as hidden. It covers only the
                // state reset, preview clear and capture release below, and is cleared right after
                // them.
                target.SuppressCrosshairChange = true;
            }

            target.State = InteractionState.Default;
            target.PreviewNotify(Rect.Empty);

            _view.CompleteMouseCapture();

            

            target.SuppressCrosshairChange = false;

            _view.HideHorizontalCrosshair();
			_view.HideVerticalCrosshair();

            if (isFinger)
            {
                
                _view.HideTooltip();
                _view.HideHorizontalCrosshair();
                _view.HideVerticalCrosshair();
                _view.HideInfoBox();
            }

            target.HideDragCrosshairAndTooltip();

			target.OnZoomPanInteractionEnding();
        }

        /// <summary>
        /// Updates an existing tile manager at once. A manager created later reads the setting
        /// itself in StartTileZoom.
        /// </summary>
        public void OnPreferHigherResolutionTilesChanged(SeriesViewer target)
        {
            if (this.TileManager != null)
            {
                this.TileManager.RoundDown = !target.PreferHigherResolutionTiles;
            }
        }

        private Rect WindowRectAtStartOfWindowOperation { get; set; }

        /// <summary>
        /// Escape cancels a pan or a drag zoom and returns true. A cancelled pan restores the start
        /// window only in immediate mode, because otherwise only the preview had moved. Home,
        /// PageUp, PageDown and the arrow keys return true and move or resize the window as a
        /// rectangle within the unit square. Any other key returns false.
        /// </summary>
        public bool OnKeyDown(SeriesViewer target, Key key)
        {
            SeriesViewerView _view = target.View;
            Rect range = target.ActualWindowRect;

            if (target.State == InteractionState.Panning && key == Key.Escape)
            {
                _view.CancelMouseInteractions();
                target.State = InteractionState.Default;
                target.OnZoomPanInteractionEnding();
                target.PreviewNotify(Rect.Empty);
                if (target.WindowResponse == WindowResponse.Immediate)
                {
                    target.WindowNotify(this.WindowRectAtStartOfWindowOperation);
                }
                 return true;
             }

            if (target.State == InteractionState.DragZooming && key == Key.Escape)
            {
                _view.CancelMouseInteractions();
                target.State = InteractionState.Default;
                target.OnZoomPanInteractionEnding();
                _view.HideDragPath();
                target.PreviewNotify(Rect.Empty);
                return true;
            }

            Rect temp = Rect.Empty;
            bool result = false;
            switch (key)
            {
                case Key.Home:
                    result = true;
                    {
                        
                        // Home resets the window to the full range.
                        temp = new Rect(0, 0, 1, 1);
                    }
                    break;
                case Key.PageDown:
                    result = true;
                    // Grows the window by 20% about its centre (zoom out). Example: (0.25, 0.25,
                    // 0.5, 0.5) becomes (0.2, 0.2, 0.6, 0.6). PageUp shrinks it by 20% in the same
                    // way.
                    temp = new Rect(range.Left - 0.1 * range.Width, range.Top - 0.1 * range.Height, 1.2 * range.Width, 1.2 * range.Height);
                    break;
                case Key.PageUp:
                    result = true;
                    temp = new Rect(range.Left + 0.1 * range.Width, range.Top + 0.1 * range.Height, 0.8 * range.Width, 0.8 * range.Height);
                    break;
                case Key.Left:
                    result = true;
                    temp = new Rect(range.Left - 0.1 * range.Width, range.Top, range.Width, range.Height);
                    // Shifts by 10% of the width, then pushes back so that the left edge does not
                    // pass 0. Example: a left of 0.02 and a width of 0.5 give -0.03, and
                    // subtracting -0.03 gives 0.
                    temp.X -= Math.Min(temp.Left, 0);
                    break;
                case Key.Right:
                    result = true;
                    temp = new Rect(range.Left + 0.1 * range.Width, range.Top, range.Width, range.Height);
                    // Pulls back so that the right edge does not pass 1. Up and Down clamp the top
                    // and bottom edges in the same way.
                    temp.X -= Math.Max(temp.Right - 1.0, 0);
                    break;
                case Key.Up:
                    result = true;
                    temp = new Rect(range.Left, range.Top - 0.1 * range.Height, range.Width, range.Height);
                    temp.Y -= Math.Min(temp.Top, 0);
                    break;
                case Key.Down:
                    result = true;
                    temp = new Rect(range.Left, range.Top + 0.1 * range.Height, range.Width, range.Height);
                    temp.Y -= Math.Max(temp.Bottom - 1.0, 0);
                    break;
            }
            // Skips the notify when the key left the window unchanged, for example Left when the
            // left edge is already at 0.
            if (!temp.IsEmpty && temp != range)
            {
                target.WindowNotify(temp);
            }

            return result;
        }

        /// <summary>
        /// Handles the mouse wheel and is used for zooming.
        /// </summary>
        /// <param name="target">The chart received the mousewheel event.</param>
        /// <param name="pt">The position of the mouse during the wheel event.</param>
        /// <param name="delta">The delta of the scroll event</param>
        public bool OnMouseWheel(SeriesViewer target, Point pt, double delta)
        {
            SeriesViewerView _view = target.View;
            Rect range = target.ActualWindowRect;

            // Wheel events outside the viewport are not handled and return false.
            if (target.ViewportRect.Left > pt.X ||
                target.ViewportRect.Right < pt.X ||
                target.ViewportRect.Top > pt.Y ||
                target.ViewportRect.Bottom < pt.Y)
            {
                return false;
            }
            double mouseX = range.Left + range.Width * pt.X / target.ViewportRect.Width;
            double mouseY = range.Top + range.Height * pt.Y / target.ViewportRect.Height;

            // The wheel delta is clamped to [-0.5, 0.5]. A positive delta shrinks the window (zoom
            // in) while keeping the point under the mouse fixed, and edges are clamped to the unit
            // square. Example: window (0, 0, 1, 1), mouse at world (0.5, 0.5) and delta 0.2 give
            // scale 0.8 and a new window (0.1, 0.1, 0.8, 0.8).
            double scaleFactor = 1.0 - Infragistics.Core.MathUtil.Clamp(delta, -0.5, 0.5);
            double newRangeLeft = Math.Max(0, mouseX - (scaleFactor * (mouseX - range.Left)));
            double newRangeBottom = Math.Min(1, mouseY + (scaleFactor * (range.Bottom - mouseY)));
            double newRangeRight = Math.Min(1, mouseX + (scaleFactor * (range.Right - mouseX)));
            double newRangeTop = Math.Max(0, mouseY - (scaleFactor * (mouseY - range.Top)));

            target.OnZoomPanInteractionStarting();
            // The tiled zoom started for this wheel step ends through the view after a delay of
            // 1000, so consecutive wheel events extend one tiled zoom.
            this.DeferEndToTiledZoom(target, 1000);
            target.WindowNotify(new Rect(newRangeLeft, newRangeTop, newRangeRight - newRangeLeft,
                newRangeBottom - newRangeTop));

           

            // The window is notified either way. The return value reports only whether zooming is
            // enabled.
            return target.IsZoomingEnabled();
        }

        private void DeferEndToTiledZoom(SeriesViewer target, int delay)
        {
            target.View.DeferEndToTiledZoom(delay);
        }

		/// <summary>
		/// Zooms in about the tapped point to 70% of the current window size, clamped to the unit
		/// square. Example: window (0, 0, 1, 1) and a tap at world (0.5, 0.5) give (0.15, 0.15,
		/// 0.7, 0.7).
		/// </summary>
		public void OnDoubleTap(SeriesViewer target, Point pt)
        {
            Rect range = target.ActualWindowRect;
            double mouseX = range.Left + range.Width * pt.X / target.ViewportRect.Width;
            double mouseY = range.Top + range.Height * pt.Y / target.ViewportRect.Height;

            const double ZOOM_IN_SCALE_FACTOR = 0.7;

            double scaleFactor = ZOOM_IN_SCALE_FACTOR;  // zoom to the "ZOOM_IN_SCALE_FACTOR" on doubletap
            double newRangeLeft = Math.Max(0, mouseX - (scaleFactor * (mouseX - range.Left)));
            double newRangeBottom = Math.Min(1, mouseY + (scaleFactor * (range.Bottom - mouseY)));
            double newRangeRight = Math.Min(1, mouseX + (scaleFactor * (range.Right - mouseX)));
            double newRangeTop = Math.Max(0, mouseY - (scaleFactor * (mouseY - range.Top)));

            target.WindowNotify(new Rect(newRangeLeft, newRangeTop, newRangeRight - newRangeLeft,
                newRangeBottom - newRangeTop));
        }

        public void ClearVisibleTiles(SeriesViewer target)
        {
            this.TileManager.ClearVisible();
        }

        /// <summary>
        /// Last pixel position recorded by OnContactMoved, OnManipulationStarted,
        /// StartWindowOperation or ShowDragCrosshair, as a zero-size rectangle.
        /// </summary>
        public Rect GetDragState()
        {
            return this.DragState;
        }

        /// <summary>
        /// Finds the series under a pixel. In colour modes it decodes the hit-test surface pixel
        /// into a series index. In computational and mixed modes it asks series to test the point
        /// geometrically, top series first. The result's data context is returned through context,
        /// which stays null when nothing is hit.
        /// </summary>
        public Series GetHitSeries(SeriesViewer target, SeriesCollection attachedSeries, RenderingContext hitContext, Point p, 
            bool forceUpdate, out DataContext context, bool isFinger)
        {
			bool shouldUseColor = true;
			bool shouldUseCompute = false;
			bool shouldFavorComputed = false;
            SeriesViewer chart = target;
			// Computational mode turns the colour lookup off. Both mixed modes keep it and add
			// geometric testing, and MixedFavoringComputational also stops the colour hit from
			// cutting the geometric loop short.
			if (chart.ActualContentHitTestMode == ChartHitTestMode.Computational)
			{
				shouldUseColor = false;
				shouldUseCompute = true;
			}

			if (chart.ActualContentHitTestMode == ChartHitTestMode.Mixed ||
				chart.ActualContentHitTestMode == ChartHitTestMode.MixedFavoringComputational)
				shouldUseCompute = true;

			if (chart.ActualContentHitTestMode == ChartHitTestMode.MixedFavoringComputational)
				shouldFavorComputed = true;

			//hmm this may not be exactly right. If you draw a transparent thick line, hittest will be wrong. 
			//Though i don't think native charts behave that way either. 
			int x = (int)Math.Round(p.X);
			int y = (int)Math.Round(p.Y);

						
			context = null;
			int seriesIndex = -1;

            Series hitSeries;

			if (shouldUseColor && hitContext != null)
			{
				int testCoordX = x;
				int testCoordY = y;
				// The hit-test surface may be stored at a higher pixel density, so the lookup
				// point is scaled by the pixel ratio. Example: ratio 2 and point (10.4, 5) read
				// pixel (21, 10).
				if (chart.ActualPixelScalingRatio != 1)
				{
					testCoordX = (int)Math.Round(p.X * chart.ActualPixelScalingRatio);
					testCoordY = (int)Math.Round(p.Y * chart.ActualPixelScalingRatio);
				}

				int[] colorPermutation = hitContext.GetPixelAt(testCoordX, testCoordY);
                // A missing pixel ends the test with no series and no context, even in mixed
                // modes.
                if (colorPermutation == null || colorPermutation.Length == 0)
                {
                    context = null;
                    return null;
                }
				// Only a fully opaque pixel with some colour is decoded. Each of the first three
				// channels is rounded up to a multiple of 4, for example 61 becomes 64.
				if (colorPermutation[0] > 0 || colorPermutation[1] > 0 || colorPermutation[2] > 0)
				{
					if (colorPermutation[3] == 255)
					{
                        int newC = colorPermutation[2];
                        if (newC % 4 != 0)
                        {
                            newC = newC + (4 - (newC % 4));
                        }

                        int newG = colorPermutation[1];
                        if (newG % 4 != 0)
                        {
                            newG = newG + (4 - (newG % 4));
                        }

                        int newR = colorPermutation[0];
                        if (newR % 4 != 0)
                        {
                            newR = newR + (4 - (newR % 4));
                        }

                        // Packs the channels 6 bits each, with channel 2 highest and channel 0
                        // lowest. The packed value divided by 1000 with the fraction dropped,
                        // minus 1, is the series index matched against UniqueIndex. A packed value
                        // under 1000 gives -1, which means no hit.
                        int col = 0;
                        col = newC >> 2;
						col <<= 6;
						col = col | (newG >> 2);
						col <<= 6;
						col = col | (newR >> 2);

						seriesIndex = (int)Math.Floor((double)(col / 1000)) - 1;
					}
				}
			}
            Series colorHitSeries = null;
            int colorHitSeriesIndex = -1;
            if (seriesIndex >= 0)
            {
                bool foundSeries = false;

                int checkIndex = 0;
                // Looks only at series with MouseOverEnabled, matching either a series or one of
                // its stacked sub-series by UniqueIndex. checkIndex counts only those enabled
                // series, and it stops at the first match.
                foreach (Series s in attachedSeries)
                {
                    if (s.MouseOverEnabled)
                    {
                        if (foundSeries)
                        {
                            break;
                        }
                        if (s.IsStacked)
                        {
                            s.ForSubVisualSeries((sr) =>
                            {
                                if (sr.UniqueIndex == seriesIndex)
                                {
                                    colorHitSeries = sr;
                                    colorHitSeriesIndex = checkIndex;
                                    foundSeries = true;
                                    // Returning false stops the sub-series walk. foundSeries then
                                    // breaks the outer loop at the next enabled series.
                                    return false;
                                }
                                return true;
                            });
                        }
                        else
                        {
                            if (s.UniqueIndex == seriesIndex)
                            {
                                colorHitSeries = s;
                                colorHitSeriesIndex = checkIndex;
                                break;
                            }
                        }
                        checkIndex++;
                    }
                    
                }
            }
            hitSeries = null;
			if (shouldUseCompute)
			{

				bool preferColorChoice = false;
				//iterate in reverse to check highest series first. hittesting should be done from top to bottom for the most accuracy.
				for (int i = attachedSeries.Count - 1; i >= 0; i--)
				{
					Series series = attachedSeries[i];
					SeriesView sv = series.View;
                    if (series.ValidateSeries(sv.Viewport, sv.WindowRect, sv))
					{
                        // Unless computed hits are favoured, reaching a position below the colour
                        // hit's index before any geometric hit means the colour hit is on top, so
                        // it is taken.
                        if (preferColorChoice == false && i < colorHitSeriesIndex && shouldUseColor && shouldFavorComputed == false && colorHitSeries != null)
						{
							hitSeries = colorHitSeries;
							preferColorChoice = true;
							break;
						}
				    
						// Only series in computational mode are asked to test geometry.
						// Colour-encoded series are found only through the pixel.
						if (series != null && series.ActualHitTestMode == SeriesHitTestMode.Computational 
							&& series.TestHit(p, isFinger))
						{
							hitSeries = series;
							break;
						}
					}
				}

				// After the loop, a colour hit that exists replaces whatever the loop found,
				// unless the colour hit was already chosen inside the loop.
				if (shouldUseColor && preferColorChoice == false && colorHitSeries != null)
				{
					hitSeries = colorHitSeries;
					preferColorChoice = true;
				} 
			}
			else
			{
				hitSeries = colorHitSeries;
			}

			if (hitSeries != null)
			{
                // The data context is looked up at the rounded, unscaled pixel. A null context
                // leaves context null but still returns the series.
                DataContext dc = hitSeries.GetHitDataContext(new Point(x, y), isFinger);
				if (dc != null)
					context = dc;

				return hitSeries;
			}

            return null;

        }

        /// <summary>
        /// Determines if an interaction should start such as which 
        /// a user clicks on the cause the chart to show a tooltip.
        /// </summary>
        /// <param name="p">The point that is being tested for an interaction.</param>
        public bool ShouldInteract(SeriesViewer target,  Point p)
        {
            if (p == null)
                return false;
            double x = p.X;
            double y = p.Y;


            if (x >= target.ViewportRect.Left &&
                y >= target.ViewportRect.Top &&
                x <= target.ViewportRect.Left + target.ViewportRect.Width &&
                y <= target.ViewportRect.Top + target.ViewportRect.Height)
            {
                
                return true;
                
                   
            }

            return false;
        }

        /// <summary>
        /// Passes null through, so callers can ask for the parent of a possibly missing hit series.
        /// </summary>
        private Series GetParentSeries(Series series)
        {
            if (series != null)
                return series.ResolveParentSeries();

            return null;
        }


        /// <summary>
        /// Tracks which series is under the pointer and sends it enter, move and leave
        /// notifications. Each notification also goes to the series' parent when
        /// ResolveParentSeries gives one. The hit's data context is stored for the button handlers
        /// below.
        /// </summary>
        public void OnImmediateModeMouseOver(SeriesViewer target, SeriesCollection attachedSeries, RenderingContext hitContext, Point p, 
			bool onMouseMove, bool isFinger)
        {
			// as soon as user inputs with pen or mouse, no longer in mobile mode
			if (!isFinger && target.ActualMobileMode)
			{
				this.UpdateMobileMode(target, false);
			}

			MouseEventArgs args = new MouseEventArgs()
            {
                Position = p
            };

            // Zooming, panning and pinching stop hover tracking: the hovered series gets a leave,
            // and no hit test is made.
            if (target.State == InteractionState.Panning || target.State == InteractionState.DragZooming 
                || target.Pinching)
            {
                //ie. stop current hover on mouse/finger move if another operation is in progress
                if (this.MouseOverSeries != null)
                {
                    this.MouseOverSeries.SeriesInteractionManager.OnMouseLeave(this.MouseOverSeries, args.Position, this.MouseOverContext, args);
                    this.MouseOverSeries = null;
                }
                return;
            }

            DataContext context = null;
            // Clicks and other non-move calls ask GetHitSeries for a forced update.
            Series nowHitSeries = this.GetHitSeries(target, attachedSeries, hitContext, p, !onMouseMove, out context, isFinger);
			this.MouseOverContext = context;
			var nowHitParentSeries = this.GetParentSeries(nowHitSeries);
			
            if (nowHitSeries != null)
            {
                bool dirty = false;
                bool didSeriesChange = false;
                // A different series under the pointer sends a leave to the old one, then an enter
                // to the new one. The same series under the pointer gets only a move.
                if (this.MouseOverSeries != nowHitSeries)
                {
                    didSeriesChange = true;
                }

                if (this.MouseOverSeries == null ||
                    didSeriesChange)
                {
                    dirty = true;
                }

                if (dirty)
                {
                    if (didSeriesChange)
                    {
                        if (this.MouseOverSeries != null)
                        {
                            var previousHitParentSeries = this.GetParentSeries(this.MouseOverSeries);
                            this.MouseOverSeries.SeriesInteractionManager.OnMouseLeave(this.MouseOverSeries, args.Position, context, args);
                            if (null != previousHitParentSeries)
                            {
                                previousHitParentSeries.SeriesInteractionManager.OnMouseLeave(previousHitParentSeries, args.Position, context, args);
                            }
                        }
                    }
                    
                    this.MouseOverSeries = nowHitSeries;
                   
                    
                    
                    
                    nowHitSeries.OnMouseEnter(args.Position, context, args);

                    if (null != nowHitParentSeries)
                    {
						
						nowHitParentSeries.OnMouseEnter(args.Position, context, args);
                    }
                    
                }
                else
                {
                    this.MouseOverSeries = nowHitSeries;

					nowHitSeries.SeriesInteractionManager.OnMouseMove(nowHitSeries, args.Position, context, args);
					if (null != nowHitParentSeries)
                    {
                        nowHitParentSeries.SeriesInteractionManager.OnMouseMove(nowHitParentSeries, args.Position, context, args);
                    }
                }
            }
            else
            {
                if (this.MouseOverSeries != null)
                {
                    var hitSeriesParent = this.GetParentSeries(this.MouseOverSeries);
                    this.MouseOverSeries.SeriesInteractionManager.OnMouseLeave(this.MouseOverSeries, args.Position, context, args);
                    if (null != hitSeriesParent)
                    {
                        hitSeriesParent.SeriesInteractionManager.OnMouseLeave(hitSeriesParent, args.Position, context, args);
                    }
                    this.MouseOverSeries = null;
                }
                // When nothing is hit, every series that deferred its mouse leave gets the leave
                // now, with the last item it hovered.
                for (var i = 0; i < target.Series.Count; i++)
                {
                    var series = target.Series[i];
                    if (series.SeriesInteractionManager.IsMouseLeaveDeferred)
                    {
                        var parentSeriesAlreadyHandled = this.GetParentSeries(series);
                        series.SeriesInteractionManager.OnMouseLeave(series, args.Position, series.SeriesInteractionManager.LastHoverItem, args);
                        if (null != parentSeriesAlreadyHandled)
                        {
                            parentSeriesAlreadyHandled.SeriesInteractionManager.OnMouseLeave(parentSeriesAlreadyHandled, args.Position, series.SeriesInteractionManager.LastHoverItem, args);
                        }
                    }
                }
            }
			
        }
		public void OnImmediateModeMouseLeave(SeriesViewer target, Point p)
		{
			// A hit series sets the source FrameworkElement into its event args
			//  so we will simulate a MouseLeave by passing a real MouseEventArgs  
			//  object rather than the IPointerDeviceEventInfo & passing a null
			//  FrameworkElement

			if (this.MouseOverSeries != null)
			{
				var hitSeriesParent = this.GetParentSeries(this.MouseOverSeries);
				MouseEventArgs args = new MouseEventArgs()
				{
					Position = p
				};

				this.MouseOverSeries.SeriesInteractionManager.OnMouseLeave(
					this.MouseOverSeries, args.Position, null, args);

				if (null != hitSeriesParent)
				{
					hitSeriesParent.SeriesInteractionManager.OnMouseLeave(hitSeriesParent, args.Position,
						null, args);
				}

				this.MouseOverSeries = null;
			}

            target.OnMouseLeave(p);
		}
		/// <summary>
		/// Button presses go only to the series the hover tracking recorded, with the stored
		/// context. A right press goes to the right-button handler and nothing else.
		/// </summary>
		public void OnImmediateModeMouseDown(SeriesViewer target, EventProxy ep, Point p)
		{
			if (this.MouseOverSeries == null)
			{
				return;
			}
            MouseButtonEventArgs args = new MouseButtonEventArgs();
            args.Position = p;

            if (ep.RightButton)
            {
                this.MouseOverSeries.SeriesInteractionManager.OnRightButtonDown(this.MouseOverSeries, args.Position,
                    this.MouseOverContext, args);
                return;
            }
            this.MouseOverSeries.SeriesInteractionManager.OnLeftButtonDown(this.MouseOverSeries, args.Position,
				this.MouseOverContext, args);
		}
		public void OnImmediateModeMouseUp(SeriesViewer target, EventProxy ep, Point p)
		{
			DataContext context = null;
			// Falls back to a fresh hit test through the view when nothing is hovered, for example
			// when no move preceded a touch release.
			Series tempSeries = this.MouseOverSeries != null
                ? this.MouseOverSeries
                : target.View.GetHitSeries(p,
				false, out context, false);

			if (tempSeries == null)
			{
				return;
			}

            MouseButtonEventArgs args = new MouseButtonEventArgs();
            args.Position = p;
            if (ep.RightButton)
            {
                tempSeries.SeriesInteractionManager.OnRightButtonUp(tempSeries, args.Position,
                    this.MouseOverContext, args);
                return;
            }
            tempSeries.SeriesInteractionManager.OnMouseLeftButtonUp(tempSeries, args.Position,
				this.MouseOverContext, args);
            
		}

		/// <summary>
		/// The latest input type sets mobile mode: a finger turns it on and a mouse or pen turns it
		/// off, unless the user has set it. The contact is then forwarded to the viewer.
		/// </summary>
		public void OnImmediateModeContactStarted(SeriesViewer target, Point p, bool isFinger)
		{
			if (!isFinger && target.MobileMode)
			{
				this.UpdateMobileMode(target, false);
			}
			if (isFinger && !target.MobileMode)
			{
				this.UpdateMobileMode(target, true);
			}
			target.OnContactStarted(p, isFinger);
		}
		/// <summary>
		/// Automatic changes stop once OnMobileModeChanged has marked the mode as user set.
		/// </summary>
		private void UpdateMobileMode(SeriesViewer target, bool value)
		{
			if (target != null && !this.HasUserSetMobileMode)
			{
				target.ActualMobileMode = value;
			}
		}
		/// <summary>
		/// Any mobile mode change notification marks the mode as user set, which turns off the
		/// automatic switching in UpdateMobileMode.
		/// </summary>
		public void OnMobileModeChanged(SeriesViewer target, bool mobileMode)
		{
			this._hasUserSetMobileMode = true;
		}
        #endregion public

        #region protected
		/// <summary>
		/// Series last sent a mouse enter or move, and the data context from the latest hit test.
		/// Both are shared by the hover, leave and button handlers.
		/// </summary>
		protected Series MouseOverSeries { get; set; }
		protected DataContext MouseOverContext { get; set; }
		protected bool HasUserSetMobileMode
		{
			get
			{
				return this._hasUserSetMobileMode;
			}
		}
        #endregion protected

        #endregion Methods
    }
}
