/*
 * Provides a chart drawing surface shown as a floating window. CustomRenderingView forwards
 * touches, drawing and size changes to a SkiaSharp component proxy, and redraws itself when the
 * proxy reports invalidation. RenderingContainer wraps that view in a LinearLayout, adds it to and
 * removes it from the window manager, sizes it through SetSize, and places it by window
 * coordinates or by FrameLayout margins. Rendering-context access and deferred actions pass from
 * the container to the view and on to the proxy.
 */
using System;
using Android.Views;
using Android.Content;
using Android.Runtime;
using Android.OS;
using Infragistics.Portable;
using Android.Widget;
using Android.Graphics;
using Infragistics.Portable.Controls;

namespace Infragistics.Controls.Charts
{
	internal class CustomRenderingView : View
	{
		Context _context;
		SkiaSharpAndroidComponentProxy _proxy;
		AndroidEventProxy _eventProxy;
		public CustomRenderingView(Context context)
			: base(context)
		{
			_context = context;
			_eventProxy = new AndroidEventProxy(this);
			_proxy = new SkiaSharpAndroidComponentProxy(_eventProxy, this, new Infragistics.Portable.NoTrialComponentSettings());
			// A view has not been laid out in its constructor, so these are zero here. Real sizes
			// arrive later through OnSizeChanged or ForceSizeChanged.
			_proxy.Width = this.Width;
			_proxy.Height = this.Height;

			// Any proxy invalidation schedules a redraw of the whole view; the rectangle argument
			// is ignored.
			_proxy.Invalidated += (r) =>
			{
				this.Invalidate();
			};
		}

		public override bool OnTouchEvent(MotionEvent e)
		{
			// The proxy and the base handler both see every touch.
			bool handled = _eventProxy.OnTouchEvent(e);
			// Returns true when the base handler consumed the touch, and the proxy's result
			// otherwise.
			if (base.OnTouchEvent(e))
			{
				return true;
			}

			return handled;
		}

		protected override void OnDraw(Canvas canvas)
		{
			base.OnDraw(canvas);

			_proxy.OnRender(canvas);
		}

		protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged(w, h, oldw, oldh);
			_proxy.OnResize(w, h);
		}

		/// <summary>
		/// Resizes the proxy without waiting for a layout pass. SetSize calls this so drawing uses
		/// a new size immediately.
		/// </summary>
		public void ForceSizeChanged(int width, int height)
		{
			_proxy.OnResize(width, height);
		}

		/// <summary>
		/// Tears down the event proxy and the component proxy; RenderingContainer.DestroyCore calls
		/// this after hiding.
		/// </summary>
		public void Destroy()
		{
			_eventProxy.Destroy();
			_proxy.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			// Clearing the field after disposal stops a later Dispose from reaching the proxy
			// again.
			if (_proxy != null)
			{
				_proxy.Dispose();
				_proxy = null;
			}
		}

		public bool SkipDetachCleanup
		{
			get { return _proxy.SkipDetachCleanup; }
			internal set { _proxy.SkipDetachCleanup = value; }
		}

		public RenderingContext GetRenderingContext()
		{
			return _proxy.GetRenderingContext(false);
		}

		public void EnsureRenderContextReady()
		{
			_proxy.EnsureRenderContextExist();
		}

		public void DeferAction(Action actionToDefer)
		{
			_proxy.MakePending(actionToDefer);
		}
	}

	internal class RenderingContainer : CustomRenderingContainer
	{
		Context _context;
		IWindowManager _wm;
		WindowManagerLayoutParams _params;
		FrameLayout.LayoutParams _relativeParams;
		LinearLayout _container;
		const int _tooltipPadding = 5;
		CustomRenderingView _view;

		public override bool SkipDetachCleanup
		{
			get
			{
				return _view.SkipDetachCleanup;
			}

			set
			{
				_view.SkipDetachCleanup = value;
			}
		}

		/// <summary>
		/// The container carries the window params as its layout params from the start, so SetSize
		/// can edit them before the window is first shown.
		/// </summary>
		public RenderingContainer(Context context)
		{
			_context = context;
			_container = new LinearLayout(context);
			_view = new CustomRenderingView(_context);
			// CurrentContent is the container, not the drawing view, so relative positioning moves
			// the container.
			this.CurrentContent = _container;

			_wm = context.GetSystemService("window").JavaCast<IWindowManager>();
			_params = WindowManagerHelper.CreateToolTipParams();
			_container.LayoutParameters = this._params;

			_container.AddView(_view);
		}

		public override RenderingContext GetRenderingContext()
		{
			return _view.GetRenderingContext();
		}

		public override void EnsureRenderContextReady()
		{
			_view.EnsureRenderContextReady();
		}

		public override void EnsureRefreshed()
		{
			base.EnsureRefreshed();

			_view.Invalidate();
		}

		protected override void DestroyCore()
		{
			// Hides first, so the container leaves the window before the view's proxies are torn
			// down.
			this.EnsureHidden();
			_view.Destroy();
		}

		protected override void EnsureHiddenCore()
		{
			if (_container != null && _container.Parent != null)
			{
				// Hiding keeps the drawing view alive; it is destroyed only in DestroyCore.
                try
                {
					_wm.RemoveView(_container);
                }
                catch (Exception) { }
			}
		}

		protected override void EnsureShownCore()
		{
			// Checks the container's parent, which is set only while the window is attached.
			if (_view != null && _container.Parent == null)
			{
                try
                {
					_wm.AddView(_container, _params);
                }
                catch (Exception) { }

				if (IsPositionRelative)
				{
					this.UpdateRelativePosition(this.CurrentPosition.X, this.CurrentPosition.Y);
				}
				else
				{
					this.UpdatePosition(this.CurrentPosition.X, this.CurrentPosition.Y);
				}
			}
		}

		/// <summary>
		/// Top-left gravity makes x and y offsets from the top-left, truncated toward zero. The
		/// window is updated only while the container is attached.
		/// </summary>
		protected override void UpdatePositionCore(double x, double y)
		{
			var view = _view;
			_params.Gravity = GravityFlags.Left | GravityFlags.Top;
			_params.X = (int)x;
			_params.Y = (int)y;

			if (view != null && _container.Parent != null)
			{
				_wm.UpdateViewLayout(_container, _params);
			}
		}

		/// <summary>
		/// Writes the size to the container's params and to the window params. It pushes the size
		/// to the window only while attached and open, and resizes the proxy directly so drawing
		/// follows at once. For example, SetSize(300, 200) makes GetDesiredSize return 300 by 200.
		/// </summary>
		public override void SetSize(int width, int height)
		{
            var layoutParams = this._container.LayoutParameters;
            layoutParams.Width = width;
            layoutParams.Height = height;

            this._container.LayoutParameters = layoutParams;

            this._params.Width = width;
            this._params.Height = height;

            if (this._container != null && this._container.Parent != null && IsOpen)
            {
                _wm.UpdateViewLayout(_container, this._params);
            }

            if (_container != null && _view != null)
            {
                _view.ForceSizeChanged(width, height);
            }
		}

		/// <summary>
		/// Reports the size last given to SetSize. Before any call this is WrapContent, a negative
		/// value, in both directions.
		/// </summary>
		public override Portable.Size GetDesiredSize()
		{
            return new Portable.Size(this._params.Width, this._params.Height);
		}

		/// <summary>
		/// The container is returned whatever data is passed, so content updates never replace it.
		/// </summary>
		protected override object UpdateContentCore(object arg0, object arg1, Portable.CustomContentUpdateInfo updateInfo)
		{
			return this._container;
		}

		protected override void UpdateRelativePositionCore(double x, double y)
		{
			if (_relativeParams == null)
			{
				_relativeParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			}

			_relativeParams.LeftMargin = (int)x;
			_relativeParams.TopMargin = (int)y;

			var view = (View)this.CurrentContent;
			if(view != null && view.Parent != null)
			{
				view.LayoutParameters = _relativeParams;
			}
		}

		/// <summary>
		/// Passes the action through the drawing view to the proxy's MakePending.
		/// </summary>
		public override void DeferAction(Action actionToDefer)
		{
			_view.DeferAction(actionToDefer);
		}
    }
}
