using Android.Graphics;
using Android.Content;
using Android.Util;
using Android.Runtime;
using Android.Views;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Apps subclass this to supply their own legend layout; the hook methods return false by
	/// default, meaning the default insert, add or remove proceeds.
	/// </summary>
	public abstract class CustomLegendContainer 
	{

		/// <summary>
		/// Given the current container, which may be reused, the implementation returns the view
		/// group the legend items are placed into.
		/// </summary>
		public abstract ViewGroup ProvideContainer(ViewGroup existingContainer, LegendSettings settings);

		/// <summary>
		/// Invoked right before the container is provided 
		/// </summary>
		/// <param name="existingContainer"></param>
		/// <param name="settings"></param>
		public virtual bool OnSettingsChanged(ViewGroup existingContainer, LegendSettings settings)
		{
			// Returning false leaves the default handling of the settings change in place.
			return false;
		}

		/// <summary>
		/// Inserting a child into the container.
		/// A return value of "true" indicates the provider implementation
		/// handled the insert. "false" and the default action will occur. 
		/// Invoked right before update.
		/// </summary>
		public virtual bool OnInsertingChild(ViewGroup existingContainer, View child, int index, LegendSettings settings)
		{
			return false;
		}

		/// <summary>
		/// Removing a child at an index from the container.
		/// A return value of "true" indicates the provider implementation
		/// handled the removal. "false" and the default action will occur. 
		/// Invoked right before update.
		/// </summary>
		public virtual bool OnRemovingChildAtIndex(ViewGroup existingContainer, View child, int index, LegendSettings settings)
		{
			return false;
		}

		/// <summary>
		/// Removing a child from the container.
		/// A return value of "true" indicates the provider implementation
		/// handled the removal. "false" and the default action will occur. 
		/// Invoked right before update.
		/// </summary>
		public virtual bool OnRemovingChild(ViewGroup existingContainer, View child, LegendSettings settings)
		{
			return false;
		}

		/// <summary>
		/// Adding a child to the container.
		/// A custom provider can return true if it has handled adding the child
		/// so that the larger framework does not do it. Implementations can choose to
		/// handle or not handle as a situation requires.
		/// </summary>
		public virtual bool OnAddingChild(ViewGroup existingContainer, View child, LegendSettings settings)
		{
			return false;
		}
	}
	/// <summary>
	/// Legend item content whose views come from a LegendItemAdapter; with no adapter the current
	/// view is kept unchanged.
	/// </summary>
	internal class DefaultLegendItemContent : Infragistics.Portable.CustomContent
	{
		public DefaultLegendItemContent(LegendItemAdapter adapter, Android.Content.Context context)
		{
			_adapter = adapter;
			_context = context;
		}

		public LegendItemAdapter getAdapter()
		{
			return _adapter;
		}

		/// <summary>
		/// When overridden by a derived class, updates the position of the content
		/// not relative to a parent container.
		/// </summary>
		/// <param name="x">The new X position to be set (not relative to a parent container).</param>
		/// <param name="y">The new Y position to be set (not relative to a parent container).</param>
		protected override void UpdatePositionCore(double x, double y)
		{
			var view = this.CurrentContent as Android.Views.View;

			if (view != null)
			{
				// Positioning applies only to a view already in a parent, because layout
				// parameters have no effect on a detached view.
				if (view.Parent != null)
					this.UpdateRelativePosition(this.CurrentPosition.X, this.CurrentPosition.Y);
			}
		}

		/// <summary>
		/// Must be overridden by a derived class. Updates the contents based on
		/// the passed data and update information. If the implementation can reuse 
		/// the existing content without creating a new instance, it should and return the passed instance.
		/// </summary>
		/// <param name="currentData">The current data for the content.</param>
		/// <param name="currentContent">The current content that is displayed.</param>
		/// <param name="updateInfo">The update information.</param>
		/// <returns>The new or updated content.</returns>
		protected override object UpdateContentCore(object currentData, object currentContent,
			Infragistics.Portable.CustomContentUpdateInfo updateInfo)
		{
			// The update info arrives as an internal object and is unwrapped to its external form
			// so the adapter sees the public type.
			return this.UpdateContentView(currentData as DataContext, currentContent as Android.Views.View,
				((Infragistics.Portable.Runtime.IWidgetInternalObject)updateInfo).ExternalObject as CustomContentUpdateInfo);
		}

		public Android.Views.View UpdateContentView(DataContext dataContext, Android.Views.View contentView, CustomContentUpdateInfo updateInfo)
		{
			if (this._adapter != null)
				return this._adapter.GetView(dataContext, contentView, updateInfo);
			return contentView;
		}

		/// <summary>
		/// When overridden by a derived class, ensures that the content is hidden.
		/// </summary>
		protected override void EnsureHiddenCore()
		{
			Android.Views.View view = CurrentContent as Android.Views.View;
			if (view != null)
			{
				view.Visibility = ViewStates.Invisible;
			}
		}

		/// <summary>
		/// When overridden by a derived class, ensures that the content is displayed.
		/// </summary>
		protected override void EnsureShownCore()
		{
			Android.Views.View view = this.CurrentContent as Android.Views.View;

			if (view != null)
			{
				view.Visibility = ViewStates.Visible;
			}
		}

		/// <summary>
		/// When overridden by a derived class, destroys the Content.
		/// </summary>
		protected override void DestroyCore()
		{
			// Destroying only hides the view; it is not removed from its parent here.
			EnsureHidden();
		}

		/// <summary>
		/// Returns the desired size of the content for a core call.
		/// </summary>
		public override Infragistics.Portable.Size GetDesiredSize()
		{
			// Always reports zero size, so layout does not reserve space for the item from this
			// call.
			var size = new Infragistics.Portable.Size(0, 0);
			return size;
		}

		Android.Widget.FrameLayout.LayoutParams _relativeParams;

		/// <summary>
		/// When overridden by a derived class, updates the position of the content
		/// relative to a parent container.
		/// </summary>
		/// <param name="x">The new X position relative to a parent container.</param>
		/// <param name="y">The new Y position relative to a parent container.</param>
		protected override void UpdateRelativePositionCore(double x, double y)
		{
			// One layout parameters object is reused for every move, with only its margins
			// changing; width and height stay wrap-content.
			if (_relativeParams == null)
				_relativeParams = new Android.Widget.FrameLayout.LayoutParams(
					ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);


			// Coordinates are truncated toward zero, so 12.9 becomes a 12 pixel margin.
			_relativeParams.LeftMargin = (int)x;
			_relativeParams.TopMargin = (int)y;

			var view = this.CurrentContent as Android.Views.View;
			if (view != null && view.Parent != null)
				view.LayoutParameters = _relativeParams;
		}

		Context _context;
		LegendItemAdapter _adapter;

	}
}
