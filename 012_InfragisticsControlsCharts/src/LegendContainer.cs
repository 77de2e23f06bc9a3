/*
 * Keeps an ordered list of legend content items and mirrors them as children of one ViewGroup,
 * which EnsureView creates lazily: a vertical LinearLayout by default, or whatever an optional
 * CustomLegendContainer provides. Each add, remove, insert and settings change is first offered to
 * the custom container. When it returns true, the default view handling is skipped, though
 * _content is still updated. Setting a custom container rebuilds the view and re-adds every
 * recorded child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Portable;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Infragistics.Controls.Charts
{
	internal class LegendContainer : CompositeCustomContent
	{

		Context _context;
		ViewGroup _view;
		ViewGroup _customView;
		FrameLayout.LayoutParams _relativeParams;
		List<BaseCustomContent> _content = new List<BaseCustomContent>();
		CustomLegendContainer _customContainer;
		LegendSettings _settings;
		Point _screenSize;
		Android.Graphics.Drawables.GradientDrawable _shape;

		public LegendContainer( Context context)
		{
			
			
			this._context = context;
			
		}

		public void SetCustomContainer( CustomLegendContainer container)
		{
			// Clearing _customView means ProvideContainer is passed null rather than the previous
			// custom view.
			this._customView = null;
			this._customContainer = container;
			this.RegenerateContent();
		}

		private void RegenerateContent()
		{
			// Nothing is rebuilt before a view first exists; EnsureView creates it later with the
			// new container.
			if (this._view != null)
			{
				// Children are detached from the old view first, back to front, because an Android
				// view can have only one parent and each is re-added to the new view below.
				for (var i = this._view.ChildCount - 1; i >= 0; i--)
				{
					this._view.RemoveViewAt(i);
				}
				this._view = null;
				this.EnsureView();
				for (var i = 0; i < this._content.Count; i++)
				{
					var child = (Android.Views.View)this._content[i].NativeContent;
					// Each recorded child is offered to the custom container and added to the new
					// view only when it declines.
					if (_customContainer == null || !this._customContainer.OnAddingChild(this._view, child, this._settings))
					{
						this._view.AddView(child);
					}
				}
				
				
			}
		}

		public void OnSettingsUpdated( LegendSettings settings)
		{
			this._settings = settings;

			var handled = false;
			if (this._customContainer != null)
			{
				// The custom container sees _view as it is, possibly null; returning true skips
				// the default orientation handling.
				handled = this._customContainer.OnSettingsChanged(this._view, this._settings);	
			}
			if (!handled)
			{
				this.EnsureView();

				// Orientation is applied only to a LinearLayout, so a custom view of another type
				// is left as it is.
				if (this._view is LinearLayout)
				{
					if (_settings.IsHorizontal)
					{
						((LinearLayout)this._view).Orientation = Orientation.Horizontal;
					}
					else
					{
						((LinearLayout)this._view).Orientation = Orientation.Vertical;
					}
				}
				
			}
		}

		public  Android.Views.View UpdateContentView( DataContext dataContext,  Android.Views.View contentView, CustomContentUpdateInfo updateInfo)
		{
			if (_customContainer != null)
			{
				// The custom container gets its previous view back, and what it returns is cached
				// for the next call.
				_customView = _customContainer.ProvideContainer(_customView,this._settings);
				return _customView;
			}
			else if (contentView == null)
			{
				contentView =
					new LinearLayout(_context)
					{
						Orientation = Orientation.Vertical
					};
			}
			return contentView;
		}

		private void EnsureView()
		{
			if (this._view == null)
			{
				// _view is always null here, so a new vertical LinearLayout is built unless a
				// custom container supplies the view.
				this._view = (ViewGroup)this.UpdateContentView(null, this._view, new CustomContentUpdateInfo());
				
			}
		}
		
		public override Size GetDesiredSize()
		{
			var view = NativeContent as Android.Views.View;

			// Always reports zero by zero.
			return new Size(0.0, 0.0);
		}

		protected override void AddChildContentCore( BaseCustomContent content)
		{
			this.EnsureView();
			// Content already in the list is ignored, so adding it twice changes nothing.
			if (!this._content.Contains(content))
			{
				// The item is recorded before the custom container is asked, so a claimed child is
				// still counted and is offered again by RegenerateContent.
				this._content.Add(content);
				if (_customContainer != null && this._customContainer.OnAddingChild( this._view, (Android.Views.View)content.NativeContent, this._settings))
				{
					return;
				}
				this._view.AddView((Android.Views.View)content.NativeContent);
			}
		}

		protected override void DestroyCore()
		{
			this.EnsureHidden();
		}


		public override  Object NativeContent
		{
			get
			{
				this.EnsureView();
				return _view;
			}
		}

		protected override void EnsureHiddenCore()
		{
			this.EnsureView();
			if (this._view != null)
			{
				// Invisible keeps the view's layout space, unlike Gone.
				this._view.Visibility = ViewStates.Invisible;
			}
		}

		protected override void EnsureShownCore()
		{
			this.EnsureView();
			if (this._view != null)
			{
				this._view.Visibility = ViewStates.Visible;
			}
		}

		protected override void RemoveChildContentCore( BaseCustomContent content)
		{
			this.EnsureView();
			this._content.Remove(content);
			if (_customContainer != null && this._customContainer.OnRemovingChild( this._view, (Android.Views.View)content.NativeContent, this._settings))
			{
				return;
			}
			this._view.RemoveView((View)content.NativeContent);
		}

		protected override void RemoveChildContentAtIndexCore( int index)
		{
			this.EnsureView();
			// Indexes into _content are taken to match child indexes in _view.
			var view = this._content[index];
			this._content.RemoveAt(index);
			if (_customContainer != null && this._customContainer.OnRemovingChildAtIndex( this._view, (Android.Views.View)view.NativeContent, index, this._settings))
			{
				return;
			}
			this._view.RemoveViewAt(index);
		}

		protected override void InsertChildContentAtIndexCore( BaseCustomContent content,  int index)
		{
			this.EnsureView();
			this._content.Insert(index, content);
			if (_customContainer != null && this._customContainer.OnInsertingChild( this._view, (Android.Views.View)content.NativeContent, index, this._settings))
			{
				return;
			}
			var view = (Android.Views.View)content.NativeContent;
			// A view attached elsewhere is detached first. One already in _view at another index
			// is moved; for example, a child at index 2 inserted at 0 is removed and re-added at
			// 0. One already in place is left alone.
			if (view.Parent != this._view)
			{
				if(view.Parent != null)
				{
					((ViewGroup)view.Parent).RemoveView(view);
				}
				this._view.AddView((Android.Views.View)content.NativeContent, index);
			}
			else if (this._view.GetChildAt(index) != view)
			{
				this._view.RemoveView(view);
				this._view.AddView(view, index);
			}
		}

		protected override BaseCustomContent GetChildContentAtIndexCore( Int32 index)
		{
			this.EnsureView();
			return this._content[index];
		}
		
		protected override  Int32 GetChildContentCountCore()
		{
			return this._content.Count;
		}

		protected override void UpdatePositionCore( Double x,  Double y)
		{
			// Only makes sure the view exists.
			this.EnsureView();
		}

		protected override void UpdateRelativePositionCore( Double x,  Double y)
		{
			this.EnsureView();
			// Margins come from the first call only, truncated to int (12.7 becomes 12); later
			// calls find the params already created and change nothing. The params are attached
			// only if the view already has a parent.
			if (this._relativeParams == null)
			{
				this._relativeParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);;
				this._relativeParams.LeftMargin = (int)x;
				this._relativeParams.TopMargin = (int)y;
				if (this._view != null && this._view.Parent != null)
				{
					this._view.LayoutParameters = this._relativeParams;
				}
			}
		}
	}
}
