using System.Runtime.CompilerServices;
using Infragistics.Portable.Runtime;
using Infragistics.Drawing;
using Xamarin.Forms;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Abstract class that represents Xamarin.Forms category charts, series etc.
	/// </summary>
	public abstract class CategorySeries : MarkerSeries
	{
		#region Members

		/// <summary>
		/// Runs once for this type, before first use, so the renderer registration precedes any
		/// series creation. The static field initializers run before this body.
		/// </summary>
		static CategorySeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Identifies the IsCustomCategoryMarkerStyleAllowed bindable property.
		/// </summary>
		public static readonly BindableProperty IsCustomCategoryMarkerStyleAllowedProperty = BindableProperty.Create("IsCustomCategoryMarkerStyleAllowed", 
			typeof(bool), 
			typeof(CategorySeries), 
			false, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategorySeries).MarkHasValue("IsCustomCategoryMarkerStyleAllowed");  
				// As with every property here, returning true accepts all values. The callback
				// exists only to record that the property was set explicitly.
				return true;
			}, 
			null, 
			null, 
			null, 
			null);

		/// <summary>
		/// Identifies the IsCustomCategoryStyleAllowed bindable property.
		/// </summary>
		public static readonly BindableProperty IsCustomCategoryStyleAllowedProperty = BindableProperty.Create("IsCustomCategoryStyleAllowed", 
			typeof(bool), 
			typeof(CategorySeries), 
			false, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategorySeries).MarkHasValue("IsCustomCategoryStyleAllowed");  
				return true;
			}, 
			null, 
			null, 
			null, 
			null);

		/// <summary>
		/// Identifies the IsTransitionInEnabled bindable property.
		/// </summary>
		public static readonly BindableProperty IsTransitionInEnabledProperty = BindableProperty.Create("IsTransitionInEnabled", 
			typeof(bool), 
			typeof(CategorySeries), 
			false, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategorySeries).MarkHasValue("IsTransitionInEnabled");  
				return true;
			}, 
			null, 
			null, 
			null, 
			null);

		/// <summary>
		/// Identifies the TransitionInMode bindable property.
		/// </summary>
		public static readonly BindableProperty TransitionInModeProperty = BindableProperty.Create("TransitionInMode", 
			typeof(CategoryTransitionInMode), 
			typeof(CategorySeries), 
			CategoryTransitionInMode.Auto, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategorySeries).MarkHasValue("TransitionInMode");  
				return true;
			}, 
			null, 
			null, 
			null, 
			null);

		/// <summary>
		/// Identifies the UseHighMarkerFidelity bindable property.
		/// </summary>
		public static readonly BindableProperty UseHighMarkerFidelityProperty = BindableProperty.Create("UseHighMarkerFidelity", 
			typeof(bool), 
			typeof(CategorySeries), 
			false, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategorySeries).MarkHasValue("UseHighMarkerFidelity");  
				return true;
			}, 
			null, 
			null, 
			null, 
			null);
		#endregion
		#region Constructors

		/// <summary>
		/// Only subclasses or code in this assembly can construct a series, and because the class
		/// is abstract a concrete subclass is always needed.
		/// </summary>
		protected internal CategorySeries()
		{
		}

		#endregion
		#region Methods

		/// <summary>
		/// Gets a collection of data items that are within the specified range of shown items.
		/// </summary>
		/// <param name="startIndex">Zero-based index of the first shown data item.</param>
		/// <param name="endIndex">Zero-based index of the last shown data item.</param>
		/// <returns>Collection of data items.</returns>
		public object[] GetCategoryItems(int startIndex, int endIndex)
		{
			// With no implementation attached this returns null, not an empty array, so callers
			// must check for null.
			if (this.Implementation != null)
			{
				return this.Implementation.GetCategoryItems(startIndex, endIndex);
			}
			return null;
		}

		/// <summary>
		/// Gets the width of category in logical units, related to the current 'screen' range of category axis
		/// </summary>
		/// <returns>The width of category in logical units</returns>
		public double GetCategoryWidth()
		{
			// Returns 0 while no implementation is attached.
			if (this.Implementation != null)
			{
				return this.Implementation.GetCategoryWidth();
			}
			return (double)0;
		}

		/// <summary>
		/// Gets the current offset value, used by series compare to other series (overlapped, or side by side layout)
		/// </summary>
		/// <returns>The current offset value</returns>
		public double GetOffsetValue()
		{
			if (this.Implementation != null)
			{
				return this.Implementation.GetOffsetValue();
			}
			return (double)0;
		}

		/// <summary>
		/// Moves the style-event forwarding from the current implementation to newImpl. Forwarders
		/// are attached only while this series has subscribers, the same rule the event accessors
		/// keep, so an implementation holds at most one forwarder per event.
		/// </summary>
		internal override void InitializeImplementation(ISeriesImplementation newImpl)
		{
			// Read before the base call, so the forwarders come off the implementation in place
			// before newImpl is passed on.
			ICategorySeriesImplementation oldCategorySeriesValue = this.Implementation;
			if (oldCategorySeriesValue != null)
			{
				if (this._assigningCategoryMarkerStyle != null)
				{
					oldCategorySeriesValue.AssigningCategoryMarkerStyle -= this.OnAssigningCategoryMarkerStyle;
				}
				if (this._assigningCategoryStyle != null)
				{
					oldCategorySeriesValue.AssigningCategoryStyle -= this.OnAssigningCategoryStyle;
				}
			}
			if (newImpl != null)
			{
				// The cast throws InvalidCastException if newImpl is not a category
				// implementation, and the cast at the base call does the same.
				if (this._assigningCategoryMarkerStyle != null)
				{
					((ICategorySeriesImplementation)newImpl).AssigningCategoryMarkerStyle += this.OnAssigningCategoryMarkerStyle;
				}
				if (this._assigningCategoryStyle != null)
				{
					((ICategorySeriesImplementation)newImpl).AssigningCategoryStyle += this.OnAssigningCategoryStyle;
				}
			}
			// A null newImpl passes through the cast as null.
			base.InitializeImplementation((ICategorySeriesImplementation)newImpl);
		}

		#endregion
		#region Properties
		#region Implementation

		/// <summary>
		/// Hides the base property with the category type. The cast throws if the base holds a
		/// non-category implementation and yields null when none is attached.
		/// </summary>
		internal new ICategorySeriesImplementation Implementation { get { return (ICategorySeriesImplementation) base.Implementation; } }

		#endregion

		#region IsCustomCategoryMarkerStyleAllowed

		/// <summary>
		/// Controls whether <see cref="MarkerSeries.MarkerStyle"/> can be overriden by the user using the <see cref="AssigningCategoryMarkerStyle"/> event.
		/// </summary>
		public bool IsCustomCategoryMarkerStyleAllowed
		{
			get
			{
				return (bool)this.GetValue(CategorySeries.IsCustomCategoryMarkerStyleAllowedProperty);
			}
			set
			{
				this.SetValue(CategorySeries.IsCustomCategoryMarkerStyleAllowedProperty, value);
			}
		}

		#endregion // IsCustomCategoryMarkerStyleAllowed

		#region IsCustomCategoryStyleAllowed

		/// <summary>
		/// Controls whether the properties which form the visual are allowed to be overriden by the user using the <see cref="AssigningCategoryStyle"/> event.
		/// </summary>
		public bool IsCustomCategoryStyleAllowed
		{
			get
			{
				return (bool)this.GetValue(CategorySeries.IsCustomCategoryStyleAllowedProperty);
			}
			set
			{
				this.SetValue(CategorySeries.IsCustomCategoryStyleAllowedProperty, value);
			}
		}

		#endregion // IsCustomCategoryStyleAllowed

		#region IsTransitionInEnabled

		/// <summary>
		/// Gets or sets whether series plots all data items during rendering incrementally.
		/// </summary>
		public bool IsTransitionInEnabled
		{
			get
			{
				return (bool)this.GetValue(CategorySeries.IsTransitionInEnabledProperty);
			}
			set
			{
				this.SetValue(CategorySeries.IsTransitionInEnabledProperty, value);
			}
		}

		#endregion // IsTransitionInEnabled

		#region TransitionInMode

		/// <summary>
		/// Gets or sets the direction of data items transition displaying.
		/// </summary>
		public CategoryTransitionInMode TransitionInMode
		{
			get
			{
				return (CategoryTransitionInMode)this.GetValue(CategorySeries.TransitionInModeProperty);
			}
			set
			{
				this.SetValue(CategorySeries.TransitionInModeProperty, value);
			}
		}

		#endregion // TransitionInMode

		#region UseHighMarkerFidelity

		/// <summary>
		/// Gets or sets a value which determines whether when comparing data points when determing marker visibilities (based on OverlapMode and LeftMargin/RightMargin)
		/// there is a check of the entire valid data point or only use the Item and VerticalValue.
		/// </summary>
		/// <remarks>
		/// Generally spaghetti limiting already occurs with only high level check using Item and VerticalValue.
		/// However if series are purposely overlappped that results in overlapping markers, these would get filtered.
		/// By setting this to true, a check will also reside on the sum of verticle values for the stacked, overlapped and clustered series.
		/// </remarks>
		public bool UseHighMarkerFidelity
		{
			get
			{
				return (bool)this.GetValue(CategorySeries.UseHighMarkerFidelityProperty);
			}
			set
			{
				this.SetValue(CategorySeries.UseHighMarkerFidelityProperty, value);
			}
		}

		#endregion // UseHighMarkerFidelity


		#endregion
		#region Events
		#region AssigningCategoryMarkerStyle
		private AssigningCategoryMarkerStyleEventHandler _assigningCategoryMarkerStyle;
		/// <summary>
		/// Re-raises the implementation's event with this series as sender. The delegate is copied
		/// first so that a handler removed between the check and the call cannot cause a null
		/// invocation.
		/// </summary>
		void OnAssigningCategoryMarkerStyle(object sender, AssigningCategoryMarkerStyleEventArgs args)
		{
			var handler = this._assigningCategoryMarkerStyle;
			if (handler != null)
			{
				handler(this, args);
			}
		}
		/// <summary>
		/// Occurs when the marker for each data point is being created.
		/// </summary>
		public event AssigningCategoryMarkerStyleEventHandler AssigningCategoryMarkerStyle
		{
			add
			{
				// The previous value marks the first subscriber. Only the change from no handlers
				// to some attaches the forwarder, so the implementation is subscribed once however
				// many handlers are added. Adding a null handler to an empty list leaves it null
				// and attaches nothing.
				var previousEvent = this._assigningCategoryMarkerStyle;
				this._assigningCategoryMarkerStyle += value;
				if (this._assigningCategoryMarkerStyle != null)
				{
					if (previousEvent == null)
					{
						var impl = this.Implementation;
						// With no implementation yet, InitializeImplementation attaches the
						// forwarder later because the handler field is now non-null.
						if (impl != null)
						{
							impl.AssigningCategoryMarkerStyle += this.OnAssigningCategoryMarkerStyle;
						}
					}
				}
			}
			remove
			{
				// Detaches only when the last handler goes. Removing a handler that was never
				// added leaves the list unchanged, so nothing is detached.
				var previousEvent = this._assigningCategoryMarkerStyle;
				this._assigningCategoryMarkerStyle -= value;
				if (this._assigningCategoryMarkerStyle == null)
				{
					if (previousEvent != null)
					{
						var impl = this.Implementation;
						if (impl != null)
						{
							impl.AssigningCategoryMarkerStyle -= this.OnAssigningCategoryMarkerStyle;
						}
					}
				}
			}
		}
		#endregion //AssigningCategoryMarkerStyle
		#region AssigningCategoryStyle
		private AssigningCategoryStyleEventHandler _assigningCategoryStyle;
		/// <summary>
		/// Same copy, check and re-raise pattern as the marker style event, with this series as
		/// sender.
		/// </summary>
		void OnAssigningCategoryStyle(object sender, AssigningCategoryStyleEventArgs args)
		{
			var handler = this._assigningCategoryStyle;
			if (handler != null)
			{
				handler(this, args);
			}
		}
		/// <summary>
		/// Occurs when a store visual is being created.
		/// </summary>
		public event AssigningCategoryStyleEventHandler AssigningCategoryStyle
		{
			add
			{
				// Same first-subscriber and last-subscriber rule as AssigningCategoryMarkerStyle.
				var previousEvent = this._assigningCategoryStyle;
				this._assigningCategoryStyle += value;
				if (this._assigningCategoryStyle != null)
				{
					if (previousEvent == null)
					{
						var impl = this.Implementation;
						if (impl != null)
						{
							impl.AssigningCategoryStyle += this.OnAssigningCategoryStyle;
						}
					}
				}
			}
			remove
			{
				var previousEvent = this._assigningCategoryStyle;
				this._assigningCategoryStyle -= value;
				if (this._assigningCategoryStyle == null)
				{
					if (previousEvent != null)
					{
						var impl = this.Implementation;
						if (impl != null)
						{
							impl.AssigningCategoryStyle -= this.OnAssigningCategoryStyle;
						}
					}
				}
			}
		}
		#endregion //AssigningCategoryStyle
		#endregion
	}
}
