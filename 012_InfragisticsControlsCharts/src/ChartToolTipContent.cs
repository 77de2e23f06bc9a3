/*
 * Hosts a single tooltip view, which an optional ChartToolTipAdapter builds or reuses through
 * UpdateContentCore. Showing and hiding only change the view's visibility, and positioning acts
 * only once the view has a parent. Absolute placement moves the view with window-manager params;
 * relative placement uses FrameLayout margins. Desired size comes from fixed layout sizes when
 * both are set, and otherwise from measuring against the screen. GetCategoryNames gathers the
 * visible text found in the view tree.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using Infragistics.Portable;
using Android.OS;

namespace Infragistics.Controls.Charts
{
    internal class ChartToolTipContent : CustomContent
    {
        FrameLayout.LayoutParams _relativeParams;

        Context _context;
        IWindowManager _wm;
        WindowManagerLayoutParams _params;
        Android.Graphics.Point _screenSize = new Android.Graphics.Point();
        ChartToolTipAdapter _adapter;
        public ChartToolTipContent(Context context)
        {
            _context = context;
            _wm = context.GetSystemService("window").JavaCast<IWindowManager>();
            _params = WindowManagerHelper.CreateToolTipParams();
            _screenSize = WindowManagerHelper.GetScreenSize(_wm);
        }

        public ChartToolTipContent(ChartToolTipAdapter adapter, Context context)
            : this(context)
        {
            _adapter = adapter;
        }

        public ChartToolTipAdapter Adapter
        {
            get
            {
                return _adapter;
            }
        }

        /// <summary>
        /// Does nothing until the view has a parent. In relative mode it uses CurrentPosition
        /// rather than the x and y passed in.
        /// </summary>
        protected override void UpdatePositionCore(double x, double y)
        {
            var view = (View)this.CurrentContent;

            if (view != null && view.Parent != null)
            {
                if (IsPositionRelative)
                {
                    this.UpdateRelativePosition(this.CurrentPosition.X, this.CurrentPosition.Y);
                }
                else
                {
                    _params.Gravity = GravityFlags.Left | GravityFlags.Top;
                    _params.X = (int)x;
                    _params.Y = (int)y;

                    // An exception from UpdateViewLayout is discarded.
                    try
                    {
                        _wm.UpdateViewLayout(view, _params);
                    }
                    catch (Exception) { }
                }
            }
        }

        protected override object UpdateContentCore(object currentData, object currentContent, Infragistics.Portable.CustomContentUpdateInfo updateInfo)
        {
            // Converts to platform types: the data and content are cast, and the portable update
            // info is unwrapped through its ExternalObject.
            return this.UpdateContentView((DataContext)currentData, (View)currentContent, (CustomContentUpdateInfo)((Infragistics.Portable.Runtime.IWidgetInternalObject)updateInfo).ExternalObject);
        }

        public virtual View UpdateContentView(DataContext dataContext, View contentView, CustomContentUpdateInfo updateInfo)
        {
            // Without an adapter the existing view is kept as it is, so the content stays null if
            // none was set.
            if (_adapter != null)
            {
                return _adapter.GetView(dataContext, contentView, updateInfo);
            }

            return contentView;
        }

        protected override void EnsureHiddenCore()
        {
            View view = (View)this.CurrentContent;

            if (view != null)
            {
                // Invisible rather than Gone, so the view keeps its space in layout.
                view.Visibility = ViewStates.Invisible;
            }
        }

        protected override void EnsureShownCore()
        {
            View view = (View)this.CurrentContent;

            if (view != null)
            {
                view.Visibility = ViewStates.Visible;
            }
        }

        protected override void DestroyCore()
        {
            this.EnsureHidden();
        }

        public override Infragistics.Portable.Size GetDesiredSize()
        {
            View view = (View)this.CurrentContent;
            if (view != null)
            {
                if (view.LayoutParameters == null)
                {
                    view.LayoutParameters = this._params;
                }

                int w = 0;
                int h = 0;
                // Non-negative values are fixed sizes, while WrapContent and MatchParent are
                // negative constants. A 200 by 80 view returns 200 by 80 without measuring, but
                // wrap content in either direction leads to measuring against the screen.
                if (view.LayoutParameters.Width >= 0 
					&& view.LayoutParameters.Height >= 0)
                {
                    w = view.LayoutParameters.Width;
                    h = view.LayoutParameters.Height;
                }
                else
                {
					_screenSize = WindowManagerHelper.GetScreenSize(_wm);

					var widthSpec = View.MeasureSpec.MakeMeasureSpec(_screenSize.X, MeasureSpecMode.AtMost);
					var heightSpec = View.MeasureSpec.MakeMeasureSpec(_screenSize.Y, MeasureSpecMode.AtMost);
					view.Measure(widthSpec, heightSpec);

					w = view.MeasuredWidth;
					h = view.MeasuredHeight;
                }

                return new Size(w, h);
            }

            return new Size(0, 0);
        }

        protected override void UpdateRelativePositionCore(double x, double y)
        {
            View view = (View)this.CurrentContent;
            if (_relativeParams == null)
            {
                _relativeParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                // Fixed sizes from existing params carry over, so the tooltip keeps them when
                // placed relatively, when a view is present.
                if (view != null && view.LayoutParameters != null)
                {
                    // If either dimension is fixed, both are copied, so a negative one stays
                    // WrapContent or MatchParent. Because the params object is built once, sizes
                    // copied then stay even if the view's params change later.
                    if (view.LayoutParameters.Width >= 0 || view.LayoutParameters.Height >= 0)
                    {
                        _relativeParams.Width = view.LayoutParameters.Width;
                        _relativeParams.Height = view.LayoutParameters.Height;
                    }  
                }
            }

            _relativeParams.LeftMargin = (int)x;
            _relativeParams.TopMargin = (int)y;

            if (view != null && view.Parent != null)
            {
                // Attaching the params makes the margins take effect; without a parent they wait
                // in _relativeParams.
                view.LayoutParameters = _relativeParams;
            }
        }

		/// <summary>
		/// Walks the view tree depth first and collects the non-empty text of visible TextViews in
		/// child order. A group's own visibility is not checked, so a visible TextView inside a
		/// hidden group is still collected.
		/// </summary>
		public override List<string> GetCategoryNames()
		{
			List<string> names = new List<string>();

			if (this.CurrentContent != null)
			{
				this.GetCategoryName(names, this.CurrentContent as View);
			}

			return names;
		}

		private void GetCategoryName(List<string> names, View parent)
		{
			if(parent == null)
			{
				return;
			}

			ViewGroup parentGroup = parent as ViewGroup;

			if (parentGroup != null)
			{
				for (int i = 0; i < parentGroup.ChildCount; i++)
				{
					this.GetCategoryName(names, parentGroup.GetChildAt(i));
				}
			}
			else
			{
				var text = parent as TextView;

				if (text != null && text.Visibility == ViewStates.Visible)
				{
					if (!string.IsNullOrEmpty(text.Text))
					{
						names.Add(text.Text);
					}
				}
			}
		}
    }
}
