/*
 * Builds a composite tooltip whose child contents are stacked inside one Android view group, which
 * is shown as its own floating window through the window manager. EnsureView creates the group
 * lazily. It asks the optional container adapter for a view, falls back to a vertical
 * LinearLayout, and gives the group the Shape background. Every child operation updates _content
 * and the group's children together, so an index passed to insert, remove or get refers to both.
 * Showing adds the group to the window manager once, tracked by _isInWindowManager. It then places
 * the group by window coordinates or by FrameLayout margins, depending on IsPositionRelative.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Views;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace Infragistics.Controls.Charts
{
    internal class ChartCompositeToolTipContent : CompositeCustomContent
    {
        Context _context;
        List<BaseCustomContent> _content = new List<BaseCustomContent>();
        ViewGroup _view;
        IWindowManager _wm;
        WindowManagerLayoutParams _params;
        bool _isInWindowManager;
        FrameLayout.LayoutParams _relativeParams;
        Android.Graphics.Point _screenSize;

        GradientDrawable _shape;
        ChartToolTipContainerAdapter _adapter;
        public ChartCompositeToolTipContent(ChartToolTipContainerAdapter adapter, Context context)
        {
            this._adapter = adapter;
			this._context = context;
			_wm = context.GetSystemService("window").JavaCast<IWindowManager>();
			_params = WindowManagerHelper.CreateToolTipParams();
			_screenSize = WindowManagerHelper.GetScreenSize(_wm);
		}

		/// <summary>
		/// Created on first read with a white fill and a black border DeviceUtils.ToPixelUnits(1)
		/// pixels wide. When ToolTipSettings is set, its colour and border values overwrite these
		/// on every read, so settings changed later still reach the background.
		/// </summary>
		GradientDrawable Shape
		{
			get
			{
                if (_shape == null)
				{
					_shape = new GradientDrawable();
					_shape.SetColor(Color.White);
					_shape.SetStroke((int)DeviceUtils.ToPixelUnits(1), Color.Black);
				}

                if (this.ToolTipSettings != null)
                {
                    _shape.SetColor(this.ToolTipSettings.ToolTipBackgroundColor);
                    _shape.SetStroke(this.ToolTipSettings.ToolTipBorderThickness, this.ToolTipSettings.ToolTipBorderColor);
                }

				return _shape;
			}
		}

        public ChartToolTipContainerAdapter getAdapter()
        {
            return this._adapter;
        }

		public DataChartView Control
        {
            get;
            set;
        }

        public ToolTipSettings ToolTipSettings
        {
            get;
            set;
        }

        /// <summary>
        /// Lets the adapter supply or replace the view. A result that is not a ViewGroup is
        /// dropped, because child views are later added to it, and a vertical LinearLayout is built
        /// instead. In every case the Shape drawable becomes the background.
        /// </summary>
        public virtual View UpdateContentView(DataContext dataContext, View contentView, CustomContentUpdateInfo updateInfo)
        {
			if (_adapter != null)
			{
				contentView = _adapter.GetView(dataContext, contentView, updateInfo);

				if (!(contentView is ViewGroup))
				{
					contentView = null;
				}
			}

			if (contentView == null)
			{
				contentView = new LinearLayout(_context)
				{
					Orientation = Android.Widget.Orientation.Vertical,
				};
			}

			if (contentView != null)
			{
				// API level 16 and later take the Background property; older levels use
				// SetBackgroundDrawable.
				if ((int)Build.VERSION.SdkInt >= 16)
				{
					contentView.Background = this.Shape;
				}
				else
				{
					contentView.SetBackgroundDrawable(this.Shape);
				}
			}

			return contentView;
		}

		/// <summary>
		/// Creates the group on first need, with no data and a blank update info. The content and
		/// presentation methods call this before touching _view, so the field is set by then.
		/// </summary>
		void EnsureView()
		{
			if (_view == null)
			{
				_view = (ViewGroup)this.UpdateContentView(null, _view, new CustomContentUpdateInfo());
			}
		}

		/// <summary>
		/// Measures the group with the current screen size as an upper bound in each direction, so
		/// a 1080 by 1920 screen caps the result at 1080 by 1920. If the view has no layout params,
		/// the window params are attached first.
		/// </summary>
		public override Infragistics.Portable.Size GetDesiredSize()
		{
			View content = (View)this.NativeContent;

			if (content != null)
			{
				if(content.LayoutParameters == null)
				{
					content.LayoutParameters = this._params;
				}

				_screenSize = WindowManagerHelper.GetScreenSize(_wm);

				var widthSpec = View.MeasureSpec.MakeMeasureSpec(_screenSize.X, MeasureSpecMode.AtMost);
				var heightSpec = View.MeasureSpec.MakeMeasureSpec(_screenSize.Y, MeasureSpecMode.AtMost);
				content.Measure(widthSpec, heightSpec);

				var w = content.MeasuredWidth;
				var h = content.MeasuredHeight;

				return new Size(w, h);
			}

			return new Size(0, 0);
		}

		#region Content

		protected override void AddChildContentCore(BaseCustomContent content)
		{
			EnsureView();
			// Content that is already present is ignored, so neither the list nor the group gets a
			// duplicate.
			if (!_content.Contains(content))
			{
				_content.Add(content);
				_view.AddView((View)content.NativeContent);
			}
		}
			
		protected override void DestroyCore()
		{
			this.EnsureHidden();
		}

		public override object NativeContent
		{
			get
			{
				EnsureView();
				return _view;
			}
		}

		#region Presentation

		protected override void EnsureHiddenCore()
		{
			EnsureView();
			// Removes the group only when this object added it and it still has a parent. The flag
			// is then cleared, so the next show adds the group again.
			if (_isInWindowManager)
			{
				if (_view != null && _view.Parent != null)
				{
					_wm.RemoveView(_view);
					_isInWindowManager = false;
				}
			}
		}

		protected override void EnsureShownCore()
		{
			EnsureView();
			_screenSize = WindowManagerHelper.GetScreenSize(_wm);

			if (_view != null && _view.Parent == null)
			{
				try
				{
                    // The flag keeps the same view from being added twice. An exception from
                    // AddView is discarded, which leaves the flag false, and positioning still
                    // runs.
                    if (!_isInWindowManager)
                    {
    					_wm.AddView(_view, _params);
                        _isInWindowManager = true;
                    }
				}
				catch (Exception) { }

				// Reapplies CurrentPosition through the mode chosen by IsPositionRelative, now
				// that the group may have a parent.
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

		#endregion Presentation

		protected override void InsertChildContentAtIndexCore(BaseCustomContent content, int index)
		{
			EnsureView();
			// List and group are changed at the same index; unlike the add path, no duplicate
			// check is made here.
			_content.Insert(index, content);
			_view.AddView((View)content.NativeContent, index);
		}

		protected override void RemoveChildContentCore(BaseCustomContent content)
		{
			EnsureView();
			_content.Remove(content);
			_view.RemoveView((View)content.NativeContent);
		}

		protected override void RemoveChildContentAtIndexCore(int index)
		{
			EnsureView();
			_content.RemoveAt(index);
			_view.RemoveViewAt(index);
		}

		protected override BaseCustomContent GetChildContentAtIndexCore(int index)
		{
			EnsureView();
			return _content[index];
		}

		protected override int GetChildContentCountCore()
		{
			return _content.Count;
		}

		#endregion Content

		#region Location
		/// <summary>
		/// Clamps the left edge so the right edge stays on the last measured screen. At x 1000, a
		/// 200-wide view on a 1080-wide screen gives 1000 - (1200 - 1080) = 880. Y is not clamped,
		/// and the window moves only while the view is attached.
		/// </summary>
		protected override void UpdatePositionCore(double x, double y)
		{
			EnsureView();
			_params.Gravity = GravityFlags.Left | GravityFlags.Top;
            int xValue = (int)x;

			if(_view != null && xValue + _view.Width > _screenSize.X)
			{
				xValue -= (xValue + _view.Width - _screenSize.X);
			}

			_params.X = xValue;
			_params.Y = (int)y;

			if (_view != null && _view.Parent != null)
			{
				_wm.UpdateViewLayout(_view, _params);
			}
		}

        protected override void UpdateRelativePositionCore(double x, double y)
        {
			EnsureView();
			// The margins live in one reused FrameLayout params object, created on first call with
			// wrap-content size.
			if (_relativeParams == null)
			{
				_relativeParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			}

			_relativeParams.LeftMargin = (int)x;
			_relativeParams.TopMargin = (int)y;

			// Params are attached again on every call that finds a parent, so a later call or a
			// later parent still moves the view.
			if (_view != null && _view.Parent != null)
			{
				_view.LayoutParameters = _relativeParams;
			}
		}
        #endregion Location
    }
}
