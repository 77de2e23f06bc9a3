/*
 * Sets up the shared base for chart category axes, with bindable Gap, Overlap, ItemsSource and
 * UseClusteringMode settings plus a read-only ItemsCount. Its public methods forward to a platform
 * implementation object. Each writable property's validation callback records the property as
 * explicitly set and accepts every value. Geometry queries and item-change notifications go
 * through Implementation. While no implementation is attached, queries return a default result and
 * notifications do nothing.
 */
using Infragistics.XamarinForms.Controls.Primitives;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public abstract class CategoryAxisBase : Axis
	{
		public static readonly BindableProperty GapProperty;
		internal static readonly BindablePropertyKey ItemsCountPropertyKey;
		public static readonly BindableProperty ItemsCountProperty;
		public static readonly BindableProperty ItemsSourceProperty;
		public static readonly BindableProperty OverlapProperty;
		public static readonly BindableProperty UseClusteringModeProperty;

		static CategoryAxisBase()
		{
			// MarkHasValue runs in the validate callback, before the value is stored; returning
			// true means no value is ever rejected.
			GapProperty = BindableProperty.Create("Gap", typeof(double), typeof(CategoryAxisBase), 0.2, BindingMode.OneWay, (o, v) =>
			{
				((CategoryAxisBase)o).MarkHasValue("Gap");
				return true;
			});
			// Created through a key so only code holding ItemsCountPropertyKey, such as the
			// internal setter, can change it; setting ItemsCountProperty directly throws.
			ItemsCountPropertyKey = BindableProperty.CreateReadOnly("ItemsCount", typeof(int), typeof(CategoryAxisBase), 0, BindingMode.OneWayToSource);
			ItemsCountProperty = ItemsCountPropertyKey.BindableProperty;
			ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(IEnumerable), typeof(CategoryAxisBase), null, BindingMode.OneWay, (o, v) =>
			{
				((CategoryAxisBase)o).MarkHasValue("ItemsSource");
				return true;
			});
			OverlapProperty = BindableProperty.Create("Overlap", typeof(double), typeof(CategoryAxisBase), 0d, BindingMode.OneWay, (o, v) =>
			{
				((CategoryAxisBase)o).MarkHasValue("Overlap");
				return true;
			});
			UseClusteringModeProperty = BindableProperty.Create("UseClusteringMode", typeof(bool), typeof(CategoryAxisBase), false, BindingMode.OneWay, (o, v) =>
			{
				((CategoryAxisBase)o).MarkHasValue("UseClusteringMode");
				return true;
			});
			// Runs once, when the type is first used, after every bindable property above has been
			// created.
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		protected CategoryAxisBase()
		{
		}

		public double Gap
		{
			get { return (double)GetValue(GapProperty); }
			set { SetValue(GapProperty, value); }
		}

		/// <summary>
		/// Hides the base property; the cast holds because InitializeImplementation only passes on
		/// objects already cast to ICategoryAxisBaseImplementation.
		/// </summary>
		internal new ICategoryAxisBaseImplementation Implementation { get { return (ICategoryAxisBaseImplementation)base.Implementation; } }

		public int ItemsCount
		{
			get { return (int)GetValue(ItemsCountProperty); }
			internal set { SetValue(ItemsCountPropertyKey, value); }
		}

		public IEnumerable ItemsSource
		{
			get { return (IEnumerable)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}

		public double Overlap
		{
			get { return (double)GetValue(OverlapProperty); }
			set { SetValue(OverlapProperty, value); }
		}

		public bool UseClusteringMode
		{
			get { return (bool)GetValue(UseClusteringModeProperty); }
			set { SetValue(UseClusteringModeProperty, value); }
		}

		public Rect GetCategoryBoundingBox(Point point, bool useInterpolation, double singularWidth)
		{
			if (Implementation != null)
			{
				return Implementation.GetCategoryBoundingBox(point, useInterpolation, singularWidth);
			}
			// Without an implementation the box is default(Rect), which has its origin at 0,0 and
			// zero size.
			return default(Rect);
		}

		internal override void InitializeImplementation(IAxisImplementation newImpl)
		{
			// The cast throws InvalidCastException for an implementation lacking the category
			// interface, so a wrong one fails here rather than at a later call.
			base.InitializeImplementation((ICategoryAxisBaseImplementation)newImpl);
		}

		/// <summary>
		/// Item notifications are dropped, not queued, while Implementation is null.
		/// </summary>
		public void NotifyClearItems()
		{
			if (Implementation != null)
			{
				Implementation.NotifyClearItems();
			}
		}

		public void NotifyInsertItem(int index, object newItem)
		{
			if (Implementation != null)
			{
				Implementation.NotifyInsertItem(index, newItem);
			}
		}

		public void NotifyRemoveItem(int index, object oldItem)
		{
			if (Implementation != null)
			{
				Implementation.NotifyRemoveItem(index, oldItem);
			}
		}

		public void NotifySetItem(int index, object oldItem, object newItem)
		{
			if (Implementation != null)
			{
				Implementation.NotifySetItem(index, oldItem, newItem);
			}
		}

		public double UnscaleValue(double unscaledValue)
		{
			if (Implementation != null)
			{
				return Implementation.UnscaleValue(unscaledValue);
			}
			// Returns 0 when no implementation is attached, which callers cannot tell apart from a
			// real result of 0.
			return 0d;
		}
	}
}
