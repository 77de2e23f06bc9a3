/*
 * Groups tooltip contents in a FrameLayout nested in a transparent LinearLayout, and shows that
 * outer layout as its own window through the window manager. Both layouts are built in the
 * constructor and never replaced, so NativeContent returns the same outer layout on every call.
 * _content and the frame's children are kept in matching order, so an index refers to both.
 * Showing adds the outer layout and reapplies CurrentPosition. Hiding removes it later, through
 * the view's message queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Portable;
using Android.Views;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace Infragistics.Controls.Charts
{
    internal class ChartRelativeToolTipContainer : CompositeCustomContent
    {
		Context _context;
		LinearLayout _view;
		FrameLayout _frame;
		IWindowManager _wm;
		WindowManagerLayoutParams _params;
		FrameLayout.LayoutParams _relativeParams;

		Android.Graphics.Point _screenSize;

		List<BaseCustomContent> _content = new List<BaseCustomContent>();

		public ChartRelativeToolTipContainer(Context context)
		{
			_context = context;

			_view = new LinearLayout(_context);
			_frame = new FrameLayout(_context);

			// Child contents go into the frame rather than the outer layout, so the frame's child
			// indices line up with _content.
			_view.AddView(_frame);
			_view.SetBackgroundColor(Android.Graphics.Color.Transparent);

			_wm = context.GetSystemService("window").JavaCast<IWindowManager>();
			_params = WindowManagerHelper.CreateToolTipParams();

			_screenSize = WindowManagerHelper.GetScreenSize(_wm);
		}

		protected override void AddChildContentCore(BaseCustomContent content)
		{
			// Adding content that is already present is ignored, keeping the list and the frame
			// free of duplicates.
			if (!_content.Contains(content))
			{
				_content.Add(content);
				_frame.AddView((View)content.NativeContent);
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
				return _view;
			}
		}

		/// <summary>
		/// Measures the outer layout, bounded above by the current screen width and height. The
		/// window params are attached first if the layout has none.
		/// </summary>
		public override Infragistics.Portable.Size GetDesiredSize()
		{
			View content = (View)this.NativeContent;

			if (content != null)
			{
				if (content.LayoutParameters == null)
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

		#region Presentation

		protected override void EnsureHiddenCore()
		{
			// The view is captured before posting, and its parent is checked again when the posted
			// action runs, since it may have been detached in between. An exception from
			// RemoveView is discarded.
			var view = _view;
			if (_view != null && _view.Parent != null)
			{
				_view.Post(() =>
					{
						if(view != null && view.Parent != null)
						{
                            try
                            {
								_wm.RemoveView(view);
                            }
                            catch (Exception) { }
						}
					});
			}
		}

		protected override void EnsureShownCore()
		{
			_screenSize = WindowManagerHelper.GetScreenSize(_wm);

			// Adding happens only while the outer layout has no parent. A failed add is discarded,
			// and positioning still runs.
			if (_view != null && _view.Parent == null)
			{
				try
				{
					_wm.AddView(_view, _params);
				}
				catch(Exception){}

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

		#region Content

		protected override void RemoveChildContentCore(BaseCustomContent content)
		{
			_content.Remove(content);
			_frame.RemoveView((View)content.NativeContent);
		}

		protected override void RemoveChildContentAtIndexCore(int index)
		{
			// Removes by index from both the list and the frame, which hold the same order.
			_content.RemoveAt(index);
			_frame.RemoveViewAt(index);
		}

		protected override void InsertChildContentAtIndexCore(BaseCustomContent content, int index)
		{
			_content.Insert(index, content);
			_frame.AddView((View)content.NativeContent, index);
		}

		protected override BaseCustomContent GetChildContentAtIndexCore(int index)
		{
			return _content[index];
		}

		protected override int GetChildContentCountCore()
		{
			return _content.Count;
		}

        #endregion Content

        #region Positioning

        /// <summary>
        /// Uses window coordinates with top-left gravity, truncated to int, so 12.7 becomes 12. No
        /// screen clamping is done here.
        /// </summary>
        protected override void UpdatePositionCore(double x, double y)
        {
			_params.Gravity = GravityFlags.Left | GravityFlags.Top;
			_params.X = (int)x;
			_params.Y = (int)y;

			if (_view != null && _view.Parent != null)
			{
				_wm.UpdateViewLayout(_view, _params);
			}
		}

		/// <summary>
		/// Stores the position as margins in one reused wrap-content FrameLayout params object,
		/// which is attached only while the outer layout has a parent.
		/// </summary>
		protected override void UpdateRelativePositionCore(double x, double y)
		{
			if (_relativeParams == null)
			{
				_relativeParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			}

			_relativeParams.LeftMargin = (int)x;
			_relativeParams.TopMargin = (int)y;

			if (_view != null && _view.Parent != null)
			{
				_view.LayoutParameters = _relativeParams;
			}
		}

        #endregion Positioning
    }
}
